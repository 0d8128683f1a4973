using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据格式检查
    /// </summary>
    public static class DataDetect
    {
        /// <summary>
        /// 是否网址；needProtocol 为 false 时可以没有 http:// 之类的协议头
        /// </summary>
        public static bool IsValidUrl(string url, bool needProtocol)
        {
            if (string.IsNullOrEmpty(url)) return false;
            string protocol = @"(https?|ftp|file)://";
            string pattern = "^" + (needProtocol ? protocol : "(" + protocol + ")?")
                + @"([\w-]+(\.[\w-]+)+|localhost)(:\d+)?([/?#][^\s]*)?$";
            return Regex.IsMatch(url.Trim(), pattern, RegexOptions.IgnoreCase);
        }
    }
}
