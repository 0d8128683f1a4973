/*
 * Abstract, so it is only created as a concrete reply type. The four error keys are plain strings
 * that stay null when the reply lacks them.
 */
using System;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 虾皮开放平台响应体基类。Body、Parameter、ApiUrl由客户端在解析后填写；
    /// code、message、msg、error接住平台和客户端的错误回复（如空回复的{"code":"100","message":"请求失败"}）。
    /// </summary>
    [Serializable]
    public abstract class ShopeeResponse
    {
        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("message")]
        public string message { get; set; }

        /// <summary>
        /// The C# name Msg differs in case from its neighbours but still maps to the reply's
        /// lower-case msg key.
        /// </summary>
        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// 原始回复
        /// </summary>
        [JsonIgnore]
        public string Body { get; set; }

        /// <summary>
        /// 发送的参数文本
        /// </summary>
        [JsonIgnore]
        public string Parameter { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        [JsonIgnore]
        public string ApiUrl { get; set; }
    }
}
