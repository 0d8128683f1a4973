using Newtonsoft.Json;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 返回基类。ErrorCode 为空表示成功。
    /// </summary>
    public class BaseResponse
    {
        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string SubErrorCode { get; set; }

        public string SubErrorMessage { get; set; }

        /// <summary>
        /// 服务端返回的原始内容
        /// </summary>
        [JsonIgnore]
        public string Body { get; set; }

        [JsonIgnore]
        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrorCode); }
        }

        [JsonIgnore]
        public bool IsOk
        {
            get { return !IsError; }
        }
    }
}
