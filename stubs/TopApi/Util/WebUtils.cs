// Stand-in for the Taobao open-platform (TOP) SDK: form posts over HTTP.
// See README, "Stand-ins".
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Top.Api.Util
{
    public class WebUtils
    {
        /// <summary>
        /// The timeout is fixed at 100000 ms in this stub, since the field has no setter. The SDK's
        /// WebUtils lets callers change it through a Timeout property.
        /// </summary>
        private int _timeout = 100000;

        /// <summary>
        /// 以 application/x-www-form-urlencoded (UTF-8) 提交参数，返回服务器回复的文本
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> parameters)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.Timeout = this._timeout;
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

            byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(parameters));
            req.ContentLength = postData.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(postData, 0, postData.Length);
            }

            using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 组成 name1=value1&amp;name2=value2 形式的查询串（值按 UTF-8 编码）；空名或空值的参数不加入
        /// </summary>
        private static string BuildQuery(IDictionary<string, string> parameters)
        {
            StringBuilder postData = new StringBuilder();
            if (parameters == null)
            {
                return string.Empty;
            }
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (string.IsNullOrEmpty(kv.Key) || string.IsNullOrEmpty(kv.Value))
                {
                    continue;
                }
                if (postData.Length > 0)
                {
                    postData.Append("&");
                }
                postData.Append(kv.Key).Append("=").Append(HttpUtility.UrlEncode(kv.Value, Encoding.UTF8));
            }
            return postData.ToString();
        }
    }
}
