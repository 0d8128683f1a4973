// Stand-in for the Taobao open-platform (TOP) SDK: what every request offers the client.
// See README, "Stand-ins".
using System.Collections.Generic;

namespace Top.Api
{
    /// <summary>
    /// TOP 请求：接口名和业务参数；T 是它的响应类型
    /// </summary>
    public interface ITopRequest<T> where T : TopResponse
    {
        /// <summary>接口名，如 taobao.user.seller.get</summary>
        string GetApiName();

        /// <summary>业务参数（不含系统参数）</summary>
        IDictionary<string, string> GetParameters();
    }

    /// <summary>
    /// 请求的基类：没有业务参数的请求只需给出接口名
    /// </summary>
    public abstract class BaseTopRequest<T> : ITopRequest<T> where T : TopResponse
    {
        public abstract string GetApiName();

        public virtual IDictionary<string, string> GetParameters()
        {
            return new TopDictionary();
        }
    }
}
