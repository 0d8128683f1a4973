namespace CatchTaobaoSDK
{
    /// <summary>
    /// 商品采集接口的初始化：程序启动时设置一次应用的 key、secret、服务地址、平台和语言，
    /// 之后的采集调用都使用这些设置。
    /// </summary>
    public static class CTApiExtend
    {
        private static string _appKey;
        private static string _appSecret;
        /// <summary>
        /// 为 null 时使用默认服务地址
        /// </summary>
        private static string _serverUrl;
        private static string _platform;
        private static string _language;

        public static void iInitial(string appKey, string appSecret, string serverUrl, string platform, string language)
        {
            _appKey = appKey;
            _appSecret = appSecret;
            _serverUrl = serverUrl;
            _platform = platform;
            _language = language;
        }
    }
}
