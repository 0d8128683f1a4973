using Newtonsoft.Json;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 请求基类：new XxxRequest(domain){...}.GetResponse()。
    /// 接口名为类名去掉结尾的 "Request"（如 LoginRequest → POST {domain}/Login），传输方式见 ApiPoster。
    /// </summary>
    public abstract class BaseRequest<T> where T : BaseResponse, new()
    {
        protected BaseRequest(string domain)
        {
            this.Domain = domain;
        }

        [JsonIgnore]
        public string Domain { get; set; }

        [JsonIgnore]
        public virtual bool IsGZip { get; set; }

        public T GetResponse()
        {
            string apiName = GetType().Name;
            if (apiName.EndsWith("Request"))
            {
                apiName = apiName.Substring(0, apiName.Length - "Request".Length);
            }
            return ApiPoster.Post<T>(Domain, apiName, this, IsGZip);
        }
    }
}
