using System;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 基础数据增量下载请求：取 StartTime 之后变更的数据。
    /// DomainName 与 Domain 是同一个地址。
    /// </summary>
    public abstract class GetUpdateRequest<T> : BaseRequest<T> where T : BaseResponse, new()
    {
        protected GetUpdateRequest(string domain)
            : base(domain)
        {
        }

        [Newtonsoft.Json.JsonIgnore]
        public string DomainName
        {
            get { return Domain; }
            set { Domain = value; }
        }

        public string Sequence { get; set; }

        public DateTime StartTime { get; set; }
    }
}
