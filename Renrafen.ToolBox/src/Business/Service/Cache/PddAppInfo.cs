/*
 * Holds process-wide static settings for Pinduoduo open-platform calls (key, secret, gateway and
 * auth handler URLs, organisation name) and builds a time-based password from the Taobao server
 * clock. All members are static, so every caller shares one copy.
 */
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Concurrent;

namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// 拼多多开放平台用户信息
    /// </summary>
    public class PddAppInfo
    {
        internal const string appkey = "<pdd-app-key>";
        /// <summary>
        /// Stays null until some caller assigns appSecret; nothing here loads a value.
        /// </summary>
        private static string _appSecret = null;

        internal static string appSecret
        {
            get { return _appSecret; }
            set { _appSecret = value; }
        }

        internal static string RequestUrl = "http://gw-api.pinduoduo.com/api/router";


        internal static string AuthCodeUrl = "http://auth.example/PDDZLAuthHandler.ashx";

        private static string _orgName = null;
        internal static string OrgName { get { return _orgName; } set { _orgName = value; } }


        /// <summary>
        /// Appends the minutes since midnight of TaobaoTime's date, fractional part included, to a
        /// fixed prefix; at 01:30:15 the suffix is 90.25.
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
