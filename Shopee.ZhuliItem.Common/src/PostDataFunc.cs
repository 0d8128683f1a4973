/*
 * Thin HttpWebRequest helpers: a GET with an optional cookie, a POST of raw JSON text, and a POST
 * of a dictionary as a form-encoded body. All three build the request through GetWebRequest and
 * read the whole body through GetResponseAsString. The body is decoded with the charset the
 * response declares, or UTF-8 when none is declared. Errors never propagate. doGet logs the error
 * and returns an empty string. The POST overloads return the exception message in place of the
 * body, so an error comes back as an ordinary string.
 */
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web;

namespace Shopee.ZhuliItem.Common
{
    public static class PostDataFunc
    {
        public static string doGet(string url, string cookie = "")
        {
            try
            {
                HttpWebRequest httpWebRequest = GetWebRequest(url, "GET");
                httpWebRequest.ContentType = "application/json";
                // This 15000 ms timeout replaces the 10000 ms set by GetWebRequest, and it applies
                // only to GETs.
                httpWebRequest.Timeout = 15000;
                if (!string.IsNullOrEmpty(cookie))
                {
                    httpWebRequest.Headers.Add("Cookie", cookie);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // CharacterSet comes from the Content-Type header. An unknown name makes
                // Encoding.GetEncoding throw, which ends in the catch below.
                string text = httpWebResponse.CharacterSet;
                if (string.IsNullOrEmpty(text))
                {
                    text = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(text);
                return GetResponseAsString(httpWebResponse, encoding);
            }
            catch (Exception exp)
            {
                Log.WriteLog(exp);
                return "";
            }
        }

        /// <summary>
        /// parame is sent verbatim as the UTF-8 body, and the cookie header is added only when
        /// non-empty. The timeout stays at GetWebRequest's 10000 ms.
        /// </summary>
        public static string PostDate(string url, string parame, string cookie)
        {
            string result = "";
            try
            {
                HttpWebRequest httpWebRequest = GetWebRequest(url, "POST");
                byte[] bytes = null;
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                if (!string.IsNullOrEmpty(cookie))
                {
                    httpWebRequest.Headers.Add("Cookie", cookie);
                }
                bytes = Encoding.UTF8.GetBytes(parame);
                // The body has to be written and the request stream closed before GetResponse,
                // because closing the stream is what completes the request being sent.
                System.IO.Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                requestStream.Dispose();
                HttpWebResponse rsp = (HttpWebResponse)httpWebRequest.GetResponse();
                string text = rsp.CharacterSet;
                if (string.IsNullOrEmpty(text))
                {
                    text = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(text);
                result = GetResponseAsString(rsp, encoding);
            }
			catch(Exception ex)
			{
				// The caller receives ex.Message as if it were the response text. The finally
				// block still runs before returning.
				return ex.Message;
			}
			finally
			{
                System.GC.Collect();
			}
			return result;
        }

        /// <summary>
        /// This overload sends no cookie. Its body is whatever BuildQuery produces, so a dictionary
        /// whose entries are all empty posts an empty body.
        /// </summary>
        public static string PostDate(string url, IDictionary<string, string> parameters)
        {
            string result = "";
            try
            {
                HttpWebRequest httpWebRequest = GetWebRequest(url, "POST");
                byte[] bytes = null;
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // BuildQuery swallows its own errors and returns an empty string, for example when
                // parameters is null.
                string str = BuildQuery(parameters);
                bytes = Encoding.UTF8.GetBytes(str);
                System.IO.Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                requestStream.Dispose();
                // 读取返回消息
                HttpWebResponse rsp = (HttpWebResponse)httpWebRequest.GetResponse();
                string text = rsp.CharacterSet;
                if (string.IsNullOrEmpty(text))
                {
                    text = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(text);
                result = GetResponseAsString(rsp, encoding);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                System.GC.Collect();
            }
            return result;
        }


        /// <summary>
        /// Shared request setup: a 10000 ms timeout, keep-alive, a fixed user-agent string and the
        /// given method. Callers add the content type, headers and timeout overrides afterwards.
        /// </summary>
        public static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Timeout = 10000;
            httpWebRequest.Method = method;
            httpWebRequest.KeepAlive = true;
            httpWebRequest.UserAgent = "Top4Net";
            return httpWebRequest;
        }

        /// <summary>
        /// Builds key=value pairs joined by '&amp;' and skips any pair whose key or value is null
        /// or empty. For example, {a:"x y", b:"", c:"1"} gives "a=x+y&amp;c=1". Keys are appended
        /// unencoded; only values are escaped.
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                bool flag = false;
                using (IEnumerator<KeyValuePair<string, string>> enumerator = parameters.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, string> current = enumerator.Current;
                        string key = current.Key;
                        string value = enumerator.Current.Value;
                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                        {
                            // flag turns true only after a pair is actually written, so skipped
                            // pairs never leave a leading or doubled '&'.
                            if (flag)
                            {
                                stringBuilder.Append("&");
                            }
                            stringBuilder.Append(key);
                            stringBuilder.Append("=");
                            string value2 = null;
                            try
                            {
                                // HttpUtility.UrlEncode writes a space as '+'. The
                                // EscapeDataString fallback writes it as %20 instead.
                                value2 = HttpUtility.UrlEncode(value, Encoding.UTF8);
                            }
                            catch
                            {
                                value2 = System.Uri.EscapeDataString(value);
                            }
                            stringBuilder.Append(value2);
                            flag = true;
                        }
                    }
                }
                return stringBuilder.ToString();
            }
            catch
            {
                return "";
            }
            finally
            {
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Reads the entire body with the given encoding. The finally block closes the reader, the
        /// stream and the response even when reading throws. Such an exception still reaches the
        /// caller's catch.
        /// </summary>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            System.IO.Stream stream = null;
            System.IO.StreamReader streamReader = null;
            string result;
            try
            {
                stream = rsp.GetResponseStream();
                streamReader = new System.IO.StreamReader(stream, encoding);
                result = streamReader.ReadToEnd();
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }

                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Close();
                }
            }
            return result;
        }


    }
}
