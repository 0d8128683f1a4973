// Stand-in for the Taobao open-platform (TOP) SDK: helpers for the authorisation reply.
// See README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Top.Api.Util
{
    public static class TopUtils
    {
        /// <summary>
        /// 解开授权回调里的 top_parameters：Base64 编码的 name=value&amp;name=value 串（值经 URL 编码）
        /// </summary>
        public static IDictionary<string, string> DecodeTopParams(string topParams)
        {
            IDictionary<string, string> result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(topParams))
            {
                return result;
            }

            // 经过 URL 编码的先解开；未编码的串里 + 号不能当空格
            string base64 = topParams.IndexOf('%') >= 0 ? HttpUtility.UrlDecode(topParams) : topParams;
            base64 = base64.Replace(' ', '+');
            string decoded = Encoding.UTF8.GetString(Convert.FromBase64String(base64));
            foreach (string pair in decoded.Split('&'))
            {
                if (string.IsNullOrEmpty(pair))
                {
                    continue;
                }
                int index = pair.IndexOf('=');
                if (index < 0)
                {
                    result[pair] = string.Empty;
                }
                else
                {
                    result[pair.Substring(0, index)] = HttpUtility.UrlDecode(pair.Substring(index + 1), Encoding.UTF8);
                }
            }
            return result;
        }
    }
}
