// Stand-in for the 1688 open-platform SDK: what every request offers the client.
// See README, "Stand-ins".
using System.Collections.Generic;

namespace Alibaba.Api
{
    /// <summary>
    /// 1688 请求：接口名（命名空间/接口名，如 cn.alibaba.open/offer.get）和业务参数；T 是它的响应类型
    /// </summary>
    public interface IAlibabaRequest<T> where T : AlibabaResponse
    {
        string GetApiName();

        IDictionary<string, string> GetParameters();
    }

    /// <summary>
    /// 请求的基类：没有业务参数的请求只需给出接口名
    /// </summary>
    public abstract class BaseAlibabaRequest<T> : IAlibabaRequest<T> where T : AlibabaResponse
    {
        public abstract string GetApiName();

        public virtual IDictionary<string, string> GetParameters()
        {
            return new AlibabaDictionary();
        }
    }
}
