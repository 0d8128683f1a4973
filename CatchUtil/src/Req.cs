using System;
using System.IO;
using System.Net;
using System.Text;

namespace CatchUtil
{
    /// <summary>
    /// 店铺列表页面的GET请求
    /// </summary>
    public class Req
    {
        /// <summary>
        /// GET请求，返回页面文本。第二个参数是来源页（http开头）或页面编码；
        /// 不是可用的编码时按响应声明的编码读取，没有声明则按UTF-8
        /// </summary>
        public static string doGet(string url, string refererOrEncoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.UserAgent = RandUserAgent.Get();
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            Encoding encoding = null;
            if (!string.IsNullOrEmpty(refererOrEncoding))
            {
                if (refererOrEncoding.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    request.Referer = refererOrEncoding;
                }
                else
                {
                    try { encoding = Encoding.GetEncoding(refererOrEncoding); }
                    catch (ArgumentException) { }
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (encoding == null)
                {
                    encoding = string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
