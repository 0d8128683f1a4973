using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 取消视频上传返回数据类
    /// </summary>
   
    public class V2_Cancel_video_uploadResponse : ShopeeResponse
    {
        public string Body { get; set; }

        /// <summary>
        /// 错误类型
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// 错误原因
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 变更版本告警
        /// </summary>
        [JsonProperty("warning")]
        public string Warning { get; set; }

        /// <summary>
        /// 给sre追踪问题排除
        /// </summary>
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
    }
}
