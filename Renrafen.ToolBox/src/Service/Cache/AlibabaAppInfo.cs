/*
 * Holds the 1688 endpoint addresses and, in static state shared process-wide, the fallback app key
 * and secret. It also picks the key and secret a request should use. A shop's own value wins when
 * it is non-empty; otherwise the New* value is returned, which is null until something sets it.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Service.Cache
{
    /// <summary>
    /// 阿里巴巴（1688）应用信息：接口地址与网店所用的应用 key。
    /// 网店记录自己的 key 时用它，否则用新版应用的 key（与 TaobaoAppInfo 一样，登录后设置）。
    /// </summary>
    internal static class AlibabaAppInfo
    {
        /// <summary>
        /// 经转发的接口地址
        /// </summary>
        internal const string RequestUrl = "http://tp.shopassist.example/Handlers/AlibabaApiHandler.ashx";

        /// <summary>
        /// 1688 开放平台接口地址
        /// </summary>
        internal const string OrdiRequestUrl = "https://gw.open.1688.com/openapi/";

        private static string _newAliAppKey;
        private static string _newAliAppSecret;

        /// <summary>
        /// 新版应用的 key
        /// </summary>
        internal static string NewAliAppKey
        {
            get { return _newAliAppKey; }
            set { _newAliAppKey = value; }
        }

        internal static string NewAliAppSecret
        {
            get { return _newAliAppSecret; }
            set { _newAliAppSecret = value; }
        }

        /// <summary>
        /// A null shop is treated like a shop with no key and falls back. For example, Appkey ""
        /// gives NewAliAppKey, while Appkey "k1" gives "k1".
        /// </summary>
        internal static string GetAliAppKey(Sys_shop shop)
        {
            return GetAliAppKey(shop == null ? null : shop.Appkey);
        }

        internal static string GetAliAppKey(string appKey)
        {
            return string.IsNullOrEmpty(appKey) ? NewAliAppKey : appKey;
        }

        internal static string GetAliSeckey(Sys_shop shop)
        {
            return GetAliSeckey(shop == null ? null : shop.Appsecret);
        }

        /// <summary>
        /// Falls back only on null or empty; a whitespace-only secret is returned as it is.
        /// </summary>
        internal static string GetAliSeckey(string appSecret)
        {
            return string.IsNullOrEmpty(appSecret) ? NewAliAppSecret : appSecret;
        }
    }
}
