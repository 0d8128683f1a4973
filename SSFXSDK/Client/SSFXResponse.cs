using Newtonsoft.Json;

namespace SSFXSDK.Client
{
    /// <summary>
    /// 分销平台返回的公共部分；Code 为空或 "0" 表示成功
    /// </summary>
    public class SSFXResponse
    {
        public string Code { get; set; }

        public string Msg { get; set; }

        /// <summary>
        /// 原始返回内容
        /// </summary>
        [JsonIgnore]
        public string Body { get; set; }
    }
}
