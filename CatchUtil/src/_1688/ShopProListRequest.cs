/*
 * Loads a 1688 shop's product list one page at a time, and its category list, through PublicAPI. A
 * shop is identified by a member id read from the shop's contact page, which both Page overloads
 * and GetCat look up only when the caller's ref variable is empty, then write back so later calls
 * skip the lookup. GetCat first gets the cookie string from GetAliTk, which fills the static
 * _cookies through GetTk when it is empty and fetches again when the token's timestamp has passed.
 * ReqPage sends the same _cookies as its Cookie header.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using CatchUtil;
using CatchUtil.Entity;

namespace CatchUtil._1688
{
    public class ShopProListRequest
    {
        /// <summary>
        /// Static, so one cookie string is shared by every call in the process; holds "name=value;
        /// " pairs, and an empty value makes GetAliTk fetch again.
        /// </summary>
        private static string _cookies = string.Empty;
        /// <summary>
        /// Each call uses a new CookieContainer, so response.Cookies holds only what this response
        /// set; two cookies a=1 and b=2 become "a=1; b=2; " with a trailing separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetTk()
        {
            CookieContainer cookie = new CookieContainer();
            var request = (HttpWebRequest)WebRequest.Create("https://fts.taobao.com/go/rgn/fts/1688dingos/taobaotoken.php");
            request.Method = "GET";
            request.UserAgent = "Apache-HttpClient/4.5.9 (Java/1.8.0_211)";
            request.CookieContainer = cookie;
            var response = (HttpWebResponse)request.GetResponse();
            // Cleared before appending so pairs from an earlier fetch are not kept alongside the
            // new ones.
            _cookies = "";
            foreach (Cookie item in response.Cookies)
            {
                _cookies += String.Format("{0}={1}; ", item.Name, item.Value);
            }
        }

        /// <summary>
        /// Returns the whole cookie string, not only the token, and fetches it lazily on first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAliTk()
        {
            if (string.IsNullOrEmpty(_cookies))
            {
                GetTk();
            }

            if (string.IsNullOrEmpty(_cookies))
            {
                new Exception("获取阿里妈妈Cookie异常");
            }

            if (_cookies.IndexOf("_m_h5_tk") == -1 || _cookies.IndexOf("_m_h5_tk_enc") == -1)
            {
                new Exception("获取阿里妈妈Cookie异常：" + _cookies);
            }

            // The named groups take the token and its millisecond timestamp from the _m_h5_tk
            // value.
            Regex reg = new Regex(@"_m_h5_tk=(?<tk>[^_%; ]+)(?:_|%5F)(?<time>\d+)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            // For "_m_h5_tk=abc_123; " the groups give tk "abc" and time "123"; the URL-escaped
            // form "abc%5F123" gives the same result.
            Match match = reg.Match(_cookies);
            string time = "";
            if (match.Success)
            {
                string tk = match.Groups["tk"].Value;
                time = match.Groups["time"].Value;
            }

            // When the regex does not match, time stays empty and long.Parse throws
            // FormatException, so the _m_h5_tk cookie has to be present.
            DateTime dt = GetDateTime(long.Parse(time));

            // An expired timestamp clears the cookies and recurses, so each round fetches a new
            // cookie until one has a timestamp later than now.
            if (dt < DateTime.Now)
            {
                _cookies = "";
                return GetAliTk();
            }
            else
            {
                return _cookies;
            }
        }


        /// <summary>
        /// Encodes one character at a time with HttpUtility.UrlEncode and uppercases the escapes:
        /// "/" becomes "%2F", and "中" becomes "%E4%B8%AD" (UTF-8). Letters stay as they are, and a
        /// space stays a space because its encoding "+" has length 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UrlEncode(string str)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (HttpUtility.UrlEncode(c.ToString()).Length > 1)
                {
                    builder.Append(HttpUtility.UrlEncode(c.ToString()).ToUpper());
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Reads the server time from the mtop timestamp endpoint and returns the digits of its "t"
        /// field, or "" when the body does not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getTaoBaoTimestamp()
        {
            var tbRequest = (HttpWebRequest)WebRequest.Create("https://acs.m.taobao.com/gw/mtop.common.gettimestamp/");
            tbRequest.Method = "GET";
            var tbResponse = (HttpWebResponse)tbRequest.GetResponse();

            using (System.IO.StreamReader sr = new System.IO.StreamReader(tbResponse.GetResponseStream()))
            {
                string timeStr = sr.ReadToEnd();
                // In this verbatim string the pattern is (?<=t": ")\d*(?="), so it matches only
                // when exactly one space follows the colon.
                Regex tbReg = new Regex(@"(?<=t\"": "")\d*(?="")", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                Match tbMatch = tbReg.Match(timeStr);
                if (tbMatch.Success)
                {
                    return tbMatch.Value;
                }
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DateTime GetDateTime(long timeStamp)
        {
            // Counts milliseconds from the UTC epoch and gives local time; 86400000 adds exactly
            // one day.
            DateTime dateTimeStart = new System.DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
            // Converting to local time lets GetAliTk compare the result directly with
            // DateTime.Now.
            return dateTimeStart.AddMilliseconds(timeStamp).ToLocalTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetMemberId(string shopUrl)
        {
            Match match = Regex.Match(shopUrl, @"\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            if (match.Success)
            {
                string url = $"https://{match.Value}.1688.com/page/contactinfo.htm";
                string html = Req.doGet(url, "utf-8");

                Regex reg1 = new Regex(@"(?<=member_id"">).*?(?=<)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                Match match1 = reg1.Match(html);
                if (!match1.Success)
                {
                    throw new Exception("请输入合格的店铺URL");
                }
                return match1.Value;
            }

            return null;
        }

        /// <summary>
        /// memberId is passed by ref so the first call fills it for the caller and later pages
        /// reuse it. This avoids fetching the contact page again for every page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static shopEntity.ProcResponse Page(string shopUrl, int PageNo, ref string memberId)
        {
            string tk = "";
            var response = new shopEntity.ProcResponse();
            if (string.IsNullOrEmpty(memberId))
            {
                memberId = GetMemberId(shopUrl);
            }

            // Covers GetMemberId returning null for a URL without digits.
            if (string.IsNullOrEmpty(memberId))
            {
                throw new Exception("获取memberId失败,请检查店铺URL是否正确。");
            }

            // The empty tk goes in the argument position where the other overload passes catId.
            var tbResult = PublicAPI.GetAliShopInfoByAssembly(memberId, PageNo, tk);
            if (tbResult == null || tbResult.data == null)
            {
                throw new Exception("请求异常，请检查网络连通性。。");
            }

            // currer echoes the requested page number rather than a value from the reply.
            response.totalPage = tbResult.data.pageCount;
            response.pageSize = tbResult.data.pageSize;
            response.currer = PageNo;
            IList<shopEntity.ProcItem> proclist = new List<shopEntity.ProcItem>();
            // A reply without items still yields an empty list, never null.
            if (tbResult.data.items != null)
            {
                foreach (var item in tbResult.data.items)
                {
                    var proc = new shopEntity.ProcItem();
                    proc.imgSrc = item.image;
                    proc.id = item.itemId;
                    proc.price = item.price;
                    proc.title = item.title;
                    proclist.Add(proc);
                }
            }
            response.items = proclist;
            // Each call pauses 200 ms before returning, which spaces out callers that loop over
            // pages.
            Thread.Sleep(200);
            return response;
        }

        /// <summary>
        /// 根据分类获取shop商品
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static shopEntity.ProcResponse Page(string shopUrl, int PageNo, string catId, ref string memberId)
        {
            // Works the same way as the overload above, but limits the results to the category
            // catId.
            var response = new shopEntity.ProcResponse();
            if (string.IsNullOrEmpty(memberId))
            {
                memberId = GetMemberId(shopUrl);
            }

            if (string.IsNullOrEmpty(memberId))
            {
                throw new Exception("获取memberId失败,请检查店铺URL是否正确。");
            }

            var tbResult = PublicAPI.GetAliShopInfoByAssembly(memberId, PageNo, catId);
            if (tbResult == null || tbResult.data == null)
            {
                throw new Exception("请求异常，请检查网络连通性。。");
            }

            response.totalPage = tbResult.data.pageCount;
            response.pageSize = tbResult.data.pageSize;
            response.currer = PageNo;
            IList<shopEntity.ProcItem> proclist = new List<shopEntity.ProcItem>();
            if (tbResult.data.items != null)
            {
                foreach (var item in tbResult.data.items)
                {
                    var proc = new shopEntity.ProcItem();
                    proc.imgSrc = item.image;
                    proc.id = item.itemId;
                    proc.price = item.price;
                    proc.title = item.title;
                    proclist.Add(proc);
                }
            }
            response.items = proclist;
            Thread.Sleep(200);
            return response;
        }

        /// <summary>
        /// Sends _cookies as the Cookie header, so GetTk has to have filled it first, or the
        /// request goes out with an empty cookie.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReqPage(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.UserAgent = RandUserAgent.Get();
            // gzip is requested here and decompressed by hand below, because the request does not
            // set automatic decompression.
            request.Headers["Accept-Encoding"] = "gzip";
            request.Headers["Cookie"] = _cookies;
            request.Referer = @"https://cws.taobao.com/atm/anal/dingos/activityAnalysis.htm?sdkiframeid=atm-dingos-iframe-sdk&pid=&unid=&refpid=&appkey=YOUR_APP_KEY&node=2450:";

            string requsthtml = "";
            var response = (HttpWebResponse)request.GetResponse();
            var charset = response.CharacterSet;
            // A response without a charset is decoded as gb2312.
            if (string.IsNullOrEmpty(charset))
            {
                charset = "gb2312";
            }
            Encoding responseEncoding = Encoding.GetEncoding(charset);
            if (response.ContentEncoding.ToLower() == "gzip")
            {
                using (Stream streamReceive = response.GetResponseStream())
                {
                    using (var zipStream = new GZipStream(streamReceive, CompressionMode.Decompress))
                    {
                        using (StreamReader sr = new StreamReader(zipStream, responseEncoding))
                        {
                            requsthtml = sr.ReadToEnd();
                        }
                    }
                }
            }
            else
            {
                using (Stream streamReceive = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(streamReceive, responseEncoding))
                    {
                        requsthtml = sr.ReadToEnd();
                    }
                }
            }
            response.Close();
            return requsthtml;
        }

        /// <summary>
        /// 获取阿里妈妈店铺商品分类
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<ShopCatEntity> GetCat(string shopUrl, ref string memberId)
        {
            // tk here is the full cookie string, which is why the token regex is applied to it
            // again.
            string tk = GetAliTk();
            Regex tkReg = new Regex(@"_m_h5_tk=(?<tk>[^_%; ]+)(?:_|%5F)(?<time>\d+)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            Match tkMatch = tkReg.Match(tk);
            string tk1 = "";
            string time = "";
            if (tkMatch.Success)
            {
                tk1 = tkMatch.Groups["tk"].Value;
                time = tkMatch.Groups["time"].Value;
            }
            else
            {
                // Returns null, not an exception, when the cookie string has no _m_h5_tk.
                return null;
            }


            if (string.IsNullOrEmpty(memberId))
            {
                memberId = GetMemberId(shopUrl);
            }

            // Unlike Page, a failed member id lookup returns null here instead of throwing.
            if (string.IsNullOrEmpty(memberId))
            {
                return null;
            }

            var tbResult = PublicAPI.GetAliShopCatByAssembly(memberId);
            if (tbResult == null || tbResult.data == null)
            {
                throw new Exception("请求异常，请检查网络连通性。。");
            }

            // Returns the category tree as the API sent it; each model may hold nested subCats.
            return tbResult.data;
        }
    }
}
