/*
 * Holds static Shopee open-platform settings: key, secret, gateway URL, server and auth handler
 * URLs and organisation name, plus the same minutes-since-midnight password builder used for
 * Pinduoduo.
 */
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Concurrent;

namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// Shopee开放平台用户信息
    /// </summary>
    public class ShopeeAppInfo {
        /// <summary>
        /// Plain mutable static fields rather than constants, so any code in the assembly can
        /// replace the key and secret at run time.
        /// </summary>
        internal static string appkey = "<shopee-app-key>";

        internal static string appSecret = "<shopee-app-secret>";

        // Shopee开放平台地址：取配置 AppConfig/Domain/Shopee，未配置时为官方地址
        internal static string RequestUrl = string.IsNullOrEmpty(Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Domain", "Shopee"))
            ? "https://openplatform.shopee.cn" : Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Domain", "Shopee");

        /// <summary>
        /// Like RequestUrl, static initializers run once when the type is first used, so later
        /// configuration changes are not picked up.
        /// </summary>
        internal static string MyServerUrl = "http://203.0.113.10";

        internal static string AuthCodeUrl = "http://auth.example/PDDZLAuthHandler.ashx";

        private static string _orgName = null;
        internal static string OrgName { get { return _orgName; } set { _orgName = value; } }


        /// <summary>
        /// Fixed prefix plus TotalMinutes since midnight of TaobaoTime's day; at 12:00:30 the
        /// suffix is 720.5.
        /// </summary>
        public static string GetSszgpassword()
        {
            var p = "<password-prefix>";
            DateTime now = Tool.ToolServer.Taobao.TaobaoTime;
            var dayTime = now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime start = DateTime.Parse(dayTime);
            TimeSpan txTime = Tool.ToolServer.Taobao.TaobaoTime.Subtract(start);
            var t = txTime.TotalMinutes;
            return p + t;
        }

        /// <summary>
        /// 是否 转发到 服务器 url
        /// </summary>
        public static bool IsTurnRenrafenUrl = false;
    }
}
