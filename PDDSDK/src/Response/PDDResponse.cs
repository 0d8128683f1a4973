/*
 * Base for reply types, holding a code, a message, the raw body and an error_response object, each
 * filled from its matching JSON key.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
namespace PDDSDK.Response
{
    /// <summary>
    /// 拼多多开放平台响应体基类。
    /// </summary>
    [Serializable]
    public abstract class PDDResponse
    {
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("message")]
        public string message { get; set; }
        /// <summary>
        /// With no JsonProperty attribute, Json.NET maps this by its name.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("error_response")]
        public errorResponse errorResponse { get; set; }
    }
}
