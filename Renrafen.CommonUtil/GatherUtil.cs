using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 采集结果处理
    /// </summary>
    public static class GatherUtil
    {
        /// <summary>
        /// 采到的图片地址转成原图地址：去掉首尾空白、补协议头，去掉缩略图后缀（如 .jpg_80x80.jpg）
        /// </summary>
        public static string TransPic(string picUrl)
        {
            if (string.IsNullOrEmpty(picUrl)) return picUrl;
            string url = picUrl.Trim();
            if (url.StartsWith("//"))
            {
                url = "http:" + url;
            }
            return Regex.Replace(url, @"(\.(jpg|jpeg|png|gif|webp))_[^/]*$", "$1", RegexOptions.IgnoreCase);
        }
    }
}
