/*
 * Binds the platform error object's code, message and sub message; error_code is kept as a string.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 开放平台的错误对象（error_response）。
    /// </summary>
    public class errorResponse
    {
        [JsonProperty("error_code")]
        public string error_code { get; set; }

        [JsonProperty("error_msg")]
        public string error_msg { get; set; }

        /// <summary>
        /// Mapped to the sub_msg key despite the differently cased property name.
        /// </summary>
        [JsonProperty("sub_msg")]
        public string Sub_Msg { get; set; }
    }
}
