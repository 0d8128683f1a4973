using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 虾皮开放平台的连接信息和当前店铺、类目。接口地址和应用信息与宿主的 ShopeeAppInfo 相同，
    /// 可在设置文件的 Tool/Shopee 节改写（ServerUrl、AppKey、AppSecret）；店铺由界面选店铺时设置。
    /// </summary>
    public static class ConfigShopee
    {
        /// <summary>
        /// An empty setting counts as unset and yields defaultValue.
        /// </summary>
        private static string Get(string key, string defaultValue)
        {
            string value = AppConfig.GetConfig("Tool", "Shopee", key);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static string ServerUrl
        {
            get
            {
                // Lookup order is Tool/Shopee/ServerUrl, then AppConfig/Domain/Shopee, then the
                // built-in address.
                string host = AppConfig.GetConfig("AppConfig", "Domain", "Shopee");
                return Get("ServerUrl", string.IsNullOrEmpty(host) ? "https://openplatform.shopee.cn" : host);
            }
        }

        public static string AppKey
        {
            get { return Get("AppKey", "<shopee-app-key>"); }
        }

        public static string AppSecret
        {
            get { return Get("AppSecret", "<shopee-app-secret>"); }
        }

        /// <summary>
        /// 虾皮店铺编号
        /// </summary>
        public static string Shopid { get; set; }

        /// <summary>
        /// 本地店铺 Id
        /// </summary>
        public static int ShopIdInt { get; set; }

        /// <summary>
        /// These static values are shared by the whole process and stay null or 0 until a shop is
        /// chosen.
        /// </summary>
        public static string ShopName { get; set; }

        public static int CatId { get; set; }
    }
}
