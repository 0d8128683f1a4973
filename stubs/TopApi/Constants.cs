// Stand-in for the Taobao open-platform (TOP) SDK: the protocol's fixed names, as the platform's
// public documentation gives them. See README, "Stand-ins".
namespace Top.Api
{
    internal static class Constants
    {
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public const string METHOD = "method";
        public const string APP_KEY = "app_key";
        public const string SESSION = "session";
        public const string TIMESTAMP = "timestamp";
        public const string FORMAT = "format";
        public const string VERSION = "v";
        public const string SIGN_METHOD = "sign_method";
        public const string SIGN = "sign";

        public const string FORMAT_JSON = "json";
        public const string SIGN_METHOD_MD5 = "md5";
        public const string ERROR_RESPONSE = "error_response";

        /// <summary>
        /// 代理服务器的验证密码参数（与 014 中直接发往同一代理的刷新请求同名）
        /// </summary>
        public const string PROXY_PASSWORD = "sszgpassword";
    }
}
