/*
 * Holds the reply to starting a video upload: error, message and request_id at the top, and the
 * new upload id inside response.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 初始化视频上传返回数据类
    /// </summary>
    public class V2_Init_video_uploadResponse : ShopeeResponse
    {
        /// <summary>
        /// Not tied to a reply key by attribute; other responses here set such a Body to the raw
        /// text after parsing.
        /// </summary>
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
        /// 给sre追踪问题排除
        /// </summary>
        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// 意外类型的成功返回
        /// </summary>
        [JsonProperty("response")]
        public video_upload_id_response response { get; set; }
    }

    /// <summary>
    /// Wraps the single video_upload_id string.
    /// </summary>
    public class video_upload_id_response
    {

        /// <summary>
        /// 视频上传ID
        /// </summary>
        [JsonProperty("video_upload_id")]
        public string Video_upload_id { get; set; }
    }
}
