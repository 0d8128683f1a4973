/*
 * Fetches a Pinduoduo mobile product page by goods id and turns the JSON embedded in it into a
 * GetPddItemFromUrlResponse. GetPDDEntity drives the flow: when a user setting is on it loads a
 * buyer cookie from a text file, fetches the HTML through doGet0 (a raw HttpWebRequest with
 * browser-like headers and manual gzip handling) or falls back to CommonApiClient, and cuts out
 * the object after the "goods": key with getJsonStr. If parsing fails with that setting on,
 * getNewBuyerCookie opens a buyer login view and saves a new cookie to the same file before one
 * more fetch. Protocol-relative image URLs in the parsed result are then given an http: prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using Renrafen.CommonUtil;
using System.IO;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.ToolBox.Tool;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Windows.Forms;
using System.Threading;
namespace Shopee.ZhuliItem.Common
{
    //拼多多
    public class CatchPDD
    {        
        /// <summary>
        /// Returns the parsed product, or null when parsing fails and no retry succeeds. A non-null
        /// result may still have a null goodInfo, and the caller must check for that.
        /// </summary>
        public GetPddItemFromUrlResponse GetPDDEntity(string goodid)
        {
            GetPddItemFromUrlResponse result = new GetPddItemFromUrlResponse();
            string url = "http://mobile.yangkeduo.com/goods.html?goods_id=" + goodid;
            // The same path is written by getNewBuyerCookie, so a cookie saved after a login is
            // picked up by the next call.
            string cookFilePath = AppConfig.CurrentDomainDirectory + @"TOOL\XPSPGGMK\pddCookies.txt";

            // The cookie file is read, and a new login is offered on failure, only when the
            // PDDZHULI/IsWin10 user config converts to true. Otherwise requests go out without a
            // cookie.
            bool win10Verion = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));

            string cookie = "";

            if (win10Verion)
            {
                if (File.Exists(cookFilePath))
                {
                    StreamReader f = new StreamReader(cookFilePath);
                    cookie = f.ReadToEnd();
                    f.Close();
                }
            }
            // A response that is empty or has no DOCTYPE is fetched a second time with the same
            // cookie. The second result is kept whatever it contains.
            string resultData = doGet0(url,cookie);
            if (string.IsNullOrEmpty(resultData) || resultData.IndexOf("DOCTYPE") < 0)
            {
                resultData = doGet0(url,cookie);
            }

            // The product data lives in the window.rawData script block. When that marker is
            // missing, the page is fetched again through the shared API client at the same
            // address, without the cookie.
            if (resultData.IndexOf("window.rawData=") < 0)
            {
                resultData = doGet(url);
            }

            string json = "";
            if (!string.IsNullOrEmpty(resultData))
            {
                // getJsonStr returns the balanced {...} object that follows the first "goods":
                // marker, without the marker itself.
                json = getJsonStr(resultData, "\"goods\":");
            }
            // A page that reports the original item as taken down clears the fragment, so the
            // deserialize below fails and the catch path runs.
            if (resultData.Contains("原商品已下架"))
            {
                json = "";
            }

            if (result != null)
            {
                try
                {
                    // The fragment is wrapped as the value of a result property to form a complete
                    // JSON object. An empty or malformed fragment throws here and goes to the
                    // catch.
                    result = JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>("{result:" + json + "}");
                    // Body keeps the raw goods JSON. The retry path below does not set it.
                    result.Body = json;
                }
                catch (Exception)
                {               
                    if (win10Verion)
                    {
                        try
                        {
                            // Opens an interactive login and overwrites the cookie file with the
                            // new cookie before the page is requested again.
                            cookie = getNewBuyerCookie();
                            resultData = doGet0(url, cookie);

                            // window.rawData=null means the new cookie also got no data. The file
                            // is overwritten with the text "invalid", and the next call will send
                            // that text as its Cookie header.
                            if (resultData.Contains("window.rawData=null"))
                            {
                                json = "";
                                if (File.Exists(cookFilePath))
                                {
                                    StreamWriter fs = new StreamWriter(cookFilePath);
                                    fs.Write("invalid");
                                    fs.Close();
                                }
                            }
                            if (!string.IsNullOrEmpty(resultData))
                            {
                                json = getJsonStr(resultData, "\"goods\":");

                                // Any exception from the retry fetch or parse is caught below,
                                // logged together with the last page and fragment, and turned into
                                // a null return.
                                result = JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>("{result:" + json + "}");

                            }
                        }
                        catch
                        {
                            Log.WriteLog("result:" + resultData);
                            Log.WriteLog("json:" + json);
                            return null;
                        }
                    }
                    else
                    {
                        Log.WriteLog("result:" + resultData);
                        Log.WriteLog("json:" + json);
                        return null;
                    }

                }
            }

            if (result != null && result.goodInfo != null)
            {
                //20190306 拼多多采集链接等不带http头的链接添加http头
                if (!string.IsNullOrEmpty(result.goodInfo.hdThumbUrl) && result.goodInfo.hdThumbUrl.StartsWith("//"))
                {
                    result.goodInfo.hdThumbUrl = "http:" + result.goodInfo.hdThumbUrl;
                }
                if (!string.IsNullOrEmpty(result.goodInfo.thumb_url) && result.goodInfo.thumb_url.StartsWith("//"))
                {
                    result.goodInfo.thumb_url = "http:" + result.goodInfo.thumb_url;
                }

                if (result.goodInfo.topGallery != null)
                {
                    for (int i = 0; i < result.goodInfo.topGallery.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(result.goodInfo.topGallery[i].url) && result.goodInfo.topGallery[i].url.StartsWith("//"))
                        {
                            result.goodInfo.topGallery[i].url = "http:" + result.goodInfo.topGallery[i].url;
                        }
                    }
                }
                if (result.goodInfo.detailGallery != null)
                {
                    for (int i = 0; i < result.goodInfo.detailGallery.Count; i++)
                    {
                        // Unlike the top gallery loop, this one skips null entries in
                        // detailGallery.
                        if (result.goodInfo.detailGallery[i] != null && !string.IsNullOrEmpty(result.goodInfo.detailGallery[i].url) && result.goodInfo.detailGallery[i].url.StartsWith("//"))
                        {
                            result.goodInfo.detailGallery[i].url = "http:" + result.goodInfo.detailGallery[i].url;
                        }
                    }
                }
                if (result.goodInfo.skus != null)
                {
                    for (int i = 0; i < result.goodInfo.skus.Count; i++)
                    {
                        if (result.goodInfo.skus[i].thumb_url != null && !string.IsNullOrEmpty(result.goodInfo.skus[i].thumb_url) && result.goodInfo.skus[i].thumb_url.StartsWith("//"))
                        {
                            result.goodInfo.skus[i].thumb_url = "http:" + result.goodInfo.skus[i].thumb_url;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the buyer login view and records today's short date under PDDBuyerLogin. The file
        /// is created if it is missing and then overwritten with the returned cookie, which is also
        /// the return value.
        /// </summary>
        private string getNewBuyerCookie()
        {
            string cookFilePath = AppConfig.CurrentDomainDirectory + @"TOOL\XPSPGGMK\pddCookies.txt";

            string msg = "";
            string cookie = Renrafen.ToolBox.Tool.ToolServer.Pdd.Item.ShowBuyerLoginWebView(out msg);

            ToolServer.ConfigData.SetUserConfig("PDDBuyerLogin", "PDDBuyerLoginTime", "PDDBuyerLoginTime", DateTime.Now.ToShortDateString());

            if (!File.Exists(cookFilePath))
            {
                FileStream fs = new FileStream(cookFilePath, FileMode.Create, FileAccess.Write);
                fs.Close();
            }
            if (File.Exists(cookFilePath))
            {
                StreamWriter fs = new StreamWriter(cookFilePath);
                fs.Write(cookie);
                fs.Close();
            }

            return cookie;

        }

        /// <summary>
        /// Uses the shared CommonApiClient with UTF-8 decoding and sends no cookie. GetPDDEntity
        /// uses it only when doGet0's page lacks window.rawData=.
        /// </summary>
        private string doGet(string url)
        {
            CommonApiClient client = new CommonApiClient();

            return client.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
        }

        /// <summary>  
        /// 根据指定url发出HTTP GET请求  
        /// </summary>  
        /// <param name="url"></param>  
        /// <returns></returns>  
        public string doGet(string url,string cookie)
        {
            return doGet0(url,cookie);
        }

        /// <summary>
        /// Sends a browser-like GET and decodes the body with the response charset, or UTF-8 when
        /// none is given. The Timeout and UserAgent set here replace the values from GetWebRequest,
        /// so the request waits at most 300000 ms, which is 5 minutes.
        /// </summary>
        private string doGet0(string url, string cookie)
        {
            HttpWebRequest request = GetWebRequest(url, "GET");
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.Timeout = 300000;
            request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,image/webp,image/apng,*/*;q=0.8,application/signed-exchange;v=b3";
            request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/70.0.3538.25 Safari/537.36 Core/1.70.3741.400 QQBrowser/10.5.3863.400";
            // Because gzip is requested explicitly, the body must be decompressed by hand below.
            // Only a ContentEncoding containing gzip takes that branch.
            request.Headers.Add("Accept-Encoding", "gzip, deflate");
            request.Headers.Add("Accept-Language", "zh-CN,zh;q=0.9");
            request.Headers.Add("Upgrade-Insecure-Requests", "1");
            request.Headers.Add("Cache-Control", "no-cache"); //缓存控制：no-cache
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers.Add("Cookie", cookie);
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string charset = response.CharacterSet;
            if (string.IsNullOrEmpty(charset))
            {
                charset = "UTF-8";
            }
            Encoding encoding = Encoding.GetEncoding(charset);
            string html = "";
            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                GZipStream gzip = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                using (StreamReader sr = new StreamReader(gzip, Encoding.GetEncoding(charset)))
                {
                    html = sr.ReadToEnd();
                }
                gzip.Close();
                gzip.Dispose();
            }
            else
            {
                html = GetResponseAsString(response, encoding);
            }
            return html;
        }
        
        /// <summary>
        /// Reads the body as text with the given encoding. If it has no DOCTYPE, it waits 3 seconds
        /// and reads the response stream a second time. The finally block closes the reader, the
        /// stream and the response, so the response cannot be used after this returns.
        /// </summary>
        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);

                string data = reader.ReadToEnd();

                if (data.IndexOf("DOCTYPE") < 0|| string.IsNullOrEmpty(data))
                {
                    System.Threading.Thread.Sleep(3000);
                    stream = rsp.GetResponseStream();
                    reader = new StreamReader(stream, encoding);

                    data= reader.ReadToEnd();
                }

                return data;
            }
            finally
            {
                // 释放资源
                if (reader != null) reader.Close();
                if (reader != null) reader.Dispose();

                if (stream != null) stream.Close();
                if (stream != null) stream.Dispose();

                if (rsp != null) rsp.Close();
            }
        }

        /// <summary>
        /// Returns the HTML from &lt;div id="id" up to, but not including, the &lt;/div that closes
        /// it, or an empty string when no such div exists. Opening and closing div tags are counted
        /// from the marker: the first &lt;div sets the count to 1, and the scan stops at the &lt;
        /// where the count returns to 0.
        /// </summary>
        private string getDivStr(string value, string id)
        {

            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {
                char[] valueA = value.ToCharArray();
                int num1 = 0;
                int num = 0;
                for (int i = value.IndexOf("<div id=\"" + id + "\""); i < value.Length; ++i)
                {
                    if (valueA[i] == '<' && valueA[i + 1] == 'd' && valueA[i + 2] == 'i' && valueA[i + 3] == 'v')
                    {
                        ++num1;
                    }
                    else if (valueA[i] == '<' && valueA[i + 1] == '/' && valueA[i + 2] == 'd' && valueA[i + 3] == 'i' && valueA[i + 4] == 'v')
                    {
                        --num1;
                    }
                    if (num1 == 0)
                    {
                        num = i;
                        break;
                    }
                }

                return value.Substring(value.IndexOf("<div id=\"" + id + "\""), num - value.IndexOf("<div id=\"" + id + "\""));
            }
            return "";
        }
        /// <summary>
        /// Returns the brace-balanced text that starts right after beginStr, or an empty string
        /// when the marker is absent. For "goods":{"a":{}} the count goes 1, 2, 1, 0, num lands on
        /// the last }, the +1 keeps it, and Replace removes the marker, leaving {"a":{}}. If the
        /// first character after the marker is not {, the count is already 0 there, so only that
        /// one character is returned.
        /// </summary>
        private string getJsonStr(string value, string beginStr)
        {
            if (value.IndexOf(beginStr) >= 0)
            {
                char[] valueA = value.ToCharArray();
                int num1 = 0;
                int num = 0;
                for (int i = value.IndexOf(beginStr) + beginStr.Length; i < value.Length; ++i)
                {
                    if (valueA[i] == '{')
                    {
                        ++num1;
                    }
                    else if (valueA[i] == '}')
                    {
                        --num1;
                    }
                    if (num1 == 0)
                    {
                        num = i;
                        break;
                    }
                }


                // Replace removes every copy of beginStr inside the cut text, not only the leading
                // one.
                return value.Substring(value.IndexOf(beginStr), num - value.IndexOf(beginStr)+1).Replace(beginStr,"");
            }
            return "";
        }

        /// <summary>  
        /// 创建GET方式的HTTP请求  
        /// </summary>  
        /// <param name="url">请求的URL</param>  
        /// <param name="method">GET或者POST</param> 
        /// <returns></returns>  
        private HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = true;
            request.UserAgent = "Top4Net";
            request.Timeout = 3000000;

            return request;
        }
    }
}
