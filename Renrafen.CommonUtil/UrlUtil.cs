using System;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// URL 相关操作
    /// </summary>
    public static class UrlUtil
    {
        /// <summary>
        /// 用系统默认浏览器打开网址
        /// </summary>
        public static void OpenUrlUseDefaultBrowser(string url)
        {
            if (string.IsNullOrEmpty(url)) return;
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Log.WriteLog("打开网址" + url + "失败", ex);
            }
        }

        /// <summary>
        /// 网址没有协议头时补上 http://
        /// </summary>
        public static string AddParmToUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || Regex.IsMatch(url, @"^[a-zA-Z][a-zA-Z0-9+.-]*://"))
            {
                return url;
            }
            return "http://" + url;
        }

        /// <summary>
        /// 在网址后加一个参数（值由调用方编码）
        /// </summary>
        public static string AddParmToUrl(string url, string parmName, string parmValue)
        {
            url = url ?? string.Empty;
            string fragment = string.Empty;
            int hash = url.IndexOf('#');
            if (hash >= 0)
            {
                fragment = url.Substring(hash);
                url = url.Substring(0, hash);
            }
            string sep = url.IndexOf('?') < 0 ? "?" : (url.EndsWith("?") || url.EndsWith("&") ? "" : "&");
            return url + sep + parmName + "=" + parmValue + fragment;
        }

        /// <summary>
        /// 去掉网址中的某个参数
        /// </summary>
        public static string RemoveParmFromUrl(string url, string parmName)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(parmName)) return url;
            string result = Regex.Replace(url, @"([?&])" + Regex.Escape(parmName) + @"=[^&#]*&?", "$1", RegexOptions.IgnoreCase);
            return Regex.Replace(result, @"[?&](?=#|$)", "");
        }

        public static HttpWebRequest GetHttpWebRequest(string url)
        {
            return (HttpWebRequest)WebRequest.Create(url);
        }
    }
}
