using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using DorteZa.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorteZa
{
    /// <summary>
    /// 虾皮开放平台的请求发送与签名。
    /// v1：JSON正文带partner_id、shopid、timestamp，头Authorization = HMAC-SHA256(url + "|" + 正文, partner_key)。
    /// v2：公共参数partner_id、timestamp、access_token、shop_id或merchant_id放在地址上，
    /// sign = HMAC-SHA256(partner_id + path + timestamp [+ access_token + shop_id/merchant_id], partner_key)，小写十六进制。
    /// 网络失败返回空字符串；平台的错误回复(4xx/5xx)在message前加"请求失败,"后返回。
    /// </summary>
    public static class PostDateFunc
    {
        /// <summary>
        /// 小写十六进制的HMAC-SHA256
        /// </summary>
        public static string HmacSHA256(string message, string secret)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret ?? "")))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(message ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 秒级时间戳
        /// </summary>
        public static long GetTimeStamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// 时间以秒级时间戳加入参数；未设置(MinValue)的不加入
        /// </summary>
        public static void AddDateTime(ShopeeDictionary dic, string key, DateTime value)
        {
            if (value > DateTime.MinValue)
            {
                DateTime utc = value.Kind == DateTimeKind.Utc ? value : value.ToUniversalTime();
                dic.Add(key, (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            }
        }

        /// <summary>
        /// v2签名：partner_id + path + timestamp (+ access_token + shop_id/merchant_id)
        /// </summary>
        public static string GetV2Sign(string partnerId, string apiName, long timestamp, string access_token, string id, string partnerKey)
        {
            string baseString = partnerId + apiName + timestamp;
            if (!string.IsNullOrEmpty(access_token))
            {
                baseString += access_token + id;
            }
            return HmacSHA256(baseString, partnerKey);
        }

        /// <summary>
        /// v2地址：加上公共参数和签名。shopType 2 用merchant_id，其余用shop_id；没有access_token时只签partner_id + path + timestamp
        /// </summary>
        public static string GetV2Url(string url, string appkey, string id, string appsecret, string access_token, string apiName, int shopType)
        {
            long timestamp = GetTimeStamp();
            StringBuilder sb = new StringBuilder(url);
            sb.Append(url.Contains("?") ? "&" : "?");
            sb.Append("partner_id=").Append(Uri.EscapeDataString(appkey ?? ""));
            sb.Append("&timestamp=").Append(timestamp);
            if (!string.IsNullOrEmpty(access_token))
            {
                sb.Append("&access_token=").Append(Uri.EscapeDataString(access_token));
                sb.Append(shopType == 2 ? "&merchant_id=" : "&shop_id=").Append(Uri.EscapeDataString(id ?? ""));
            }
            sb.Append("&sign=").Append(GetV2Sign(appkey, apiName, timestamp, access_token, id, appsecret));
            return sb.ToString();
        }

        /// <summary>
        /// 参数转为JSON正文：整数、小数、true/false和JSON数组/对象按其类型写入，其余为字符串
        /// </summary>
        public static JObject ToJsonBody(IDictionary<string, string> parameters)
        {
            JObject body = new JObject();
            if (parameters == null)
            {
                return body;
            }
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                body[pair.Key] = ToJsonValue(pair.Value);
            }
            return body;
        }

        private static JToken ToJsonValue(string value)
        {
            if (value == null)
            {
                return JValue.CreateNull();
            }
            string text = value.Trim();
            long l;
            decimal d;
            if ((text.StartsWith("[") && text.EndsWith("]")) || (text.StartsWith("{") && text.EndsWith("}")))
            {
                try
                {
                    return JToken.Parse(text);
                }
                catch (JsonException)
                {
                    return new JValue(value);
                }
            }
            if (text == "true" || text == "false")
            {
                return new JValue(text == "true");
            }
            if (long.TryParse(text, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out l))
            {
                return new JValue(l);
            }
            if (decimal.TryParse(text, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out d))
            {
                return new JValue(d);
            }
            return new JValue(value);
        }

        /// <summary>
        /// 以JSON正文POST参数（v1 GetContent用）
        /// </summary>
        public static string ApiPostData(string url, IDictionary<string, string> parameters)
        {
            return Send(url, "POST", "application/json", Encoding.UTF8.GetBytes(ToJsonBody(parameters).ToString(Formatting.None)), null);
        }

        /// <summary>
        /// v1：正文带partner_id、shopid、timestamp，头Authorization为签名
        /// </summary>
        public static string ApiPostData(string url, string appkey, string appsecret, string shopid, IDictionary<string, string> parameters, out string parameterText)
        {
            JObject body = ToJsonBody(parameters);
            body["partner_id"] = ToJsonValue(appkey);
            body["shopid"] = ToJsonValue(shopid);
            body["timestamp"] = GetTimeStamp();
            parameterText = body.ToString(Formatting.None);
            string authorization = HmacSHA256(url + "|" + parameterText, appsecret);
            return Send(url, "POST", "application/json", Encoding.UTF8.GetBytes(parameterText), authorization);
        }

        /// <summary>
        /// v2 店铺接口：POST JSON正文
        /// </summary>
        public static string ApiPostData(string url, string appkey, string shopid, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName)
        {
            return ApiPostData(url, appkey, shopid, parameters, appsecret, access_token, apiName, 1);
        }

        /// <summary>
        /// v2：POST JSON正文，shopType 2 为商户(merchant_id)
        /// </summary>
        public static string ApiPostData(string url, string appkey, string id, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName, int shopType)
        {
            string requestUrl = GetV2Url(url, appkey, id, appsecret, access_token, apiName, shopType);
            return Send(requestUrl, "POST", "application/json", Encoding.UTF8.GetBytes(ToJsonBody(parameters).ToString(Formatting.None)), null);
        }

        /// <summary>
        /// v2：正文的值都按字符串写入
        /// </summary>
        public static string ApiPostDataNew(string url, string appkey, string shopid, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName)
        {
            string requestUrl = GetV2Url(url, appkey, shopid, appsecret, access_token, apiName, 1);
            string body = JsonConvert.SerializeObject(parameters ?? new Dictionary<string, string>());
            return Send(requestUrl, "POST", "application/json", Encoding.UTF8.GetBytes(body), null);
        }

        /// <summary>
        /// v2 GET：业务参数放在地址上
        /// </summary>
        public static string ApiGetData(string url, string appkey, string shopid, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName)
        {
            return ApiGetData(url, appkey, shopid, parameters, appsecret, access_token, apiName, 1);
        }

        public static string ApiGetData(string url, string appkey, string id, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName, int shopType)
        {
            string requestUrl = GetV2Url(url, appkey, id, appsecret, access_token, apiName, shopType);
            string query = ShopeeClient.BuildQuery(parameters ?? new Dictionary<string, string>());
            if (!string.IsNullOrEmpty(query))
            {
                requestUrl += "&" + query;
            }
            return Send(requestUrl, "GET", null, null, null);
        }

        /// <summary>
        /// v2 上传：multipart/form-data，值为本地文件路径的作为文件发送
        /// </summary>
        public static string ApiPostDataUploadPic(string url, string appkey, string shopid, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName)
        {
            return ApiPostDataUploadPic(url, appkey, shopid, parameters, appsecret, access_token, apiName, 1);
        }

        public static string ApiPostDataUploadPic(string url, string appkey, string id, IDictionary<string, string> parameters, string appsecret, string access_token, string apiName, int shopType)
        {
            string requestUrl = GetV2Url(url, appkey, id, appsecret, access_token, apiName, shopType);
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            using (MemoryStream stream = new MemoryStream())
            {
                foreach (KeyValuePair<string, string> pair in parameters ?? new Dictionary<string, string>())
                {
                    string head;
                    byte[] content;
                    if (!string.IsNullOrEmpty(pair.Value) && pair.Value.IndexOfAny(Path.GetInvalidPathChars()) < 0 && File.Exists(pair.Value))
                    {
                        head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + pair.Key + "\"; filename=\"" + Path.GetFileName(pair.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                        content = File.ReadAllBytes(pair.Value);
                    }
                    else
                    {
                        head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + pair.Key + "\"\r\n\r\n";
                        content = Encoding.UTF8.GetBytes(pair.Value ?? "");
                    }
                    byte[] headBytes = Encoding.UTF8.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(content, 0, content.Length);
                    stream.Write(Encoding.UTF8.GetBytes("\r\n"), 0, 2);
                }
                byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                stream.Write(end, 0, end.Length);
                return Send(requestUrl, "POST", "multipart/form-data; boundary=" + boundary, stream.ToArray(), null);
            }
        }

        /// <summary>
        /// v2 授权：auth/token/get 正文带code，auth/access_token/get 正文带refresh_token；只签partner_id + path + timestamp
        /// </summary>
        public static string ApiPostDataAuth(string url, string appkey, string appsecret, string shopid, IDictionary<string, string> parameters, string codeOrRefresh, string apiName)
        {
            string requestUrl = GetV2Url(url, appkey, "", appsecret, "", apiName, 1);
            JObject body = ToJsonBody(parameters);
            body[apiName.Contains("auth/token/get") ? "code" : "refresh_token"] = codeOrRefresh;
            body["partner_id"] = ToJsonValue(appkey);
            if (body["shop_id"] == null && body["merchant_id"] == null && !string.IsNullOrEmpty(shopid))
            {
                body["shop_id"] = ToJsonValue(shopid);
            }
            return Send(requestUrl, "POST", "application/json", Encoding.UTF8.GetBytes(body.ToString(Formatting.None)), null);
        }

        /// <summary>
        /// 本地处理程序：表单带apiName、partner_id、shop_id、timestamp和参数JSON，
        /// sign = HMAC-SHA256(表单查询串, appsecret)，与ShopeeRenrafenClient相同
        /// </summary>
        public static string ServerPostData(string handlerUrl, string apiName, string appkey, string appsecret, string shopid, IDictionary<string, string> parameters, out string parameterText)
        {
            IDictionary<string, string> form = new Dictionary<string, string>();
            form.Add("apiName", apiName);
            form.Add("partner_id", appkey);
            form.Add("shop_id", shopid);
            form.Add("timestamp", GetTimeStamp().ToString());
            form.Add("params", JsonConvert.SerializeObject(parameters ?? new Dictionary<string, string>()));
            parameterText = ShopeeClient.BuildQuery(form);
            form.Add("sign", HmacSHA256(parameterText, appsecret));
            return Send(handlerUrl, "POST", "application/x-www-form-urlencoded;charset=utf-8", Encoding.UTF8.GetBytes(ShopeeClient.BuildQuery(form)), null);
        }

        /// <summary>
        /// 创建请求
        /// </summary>
        public static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = true;
            request.UserAgent = "Top4Net";
            request.Timeout = 15000;
            return request;
        }

        /// <summary>
        /// 取回复，按UTF-8读出；失败返回空字符串
        /// </summary>
        public static string GetDateByUTF8(HttpWebRequest request)
        {
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return ReadUTF8(response);
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string ReadUTF8(WebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static string Send(string url, string method, string contentType, byte[] body, string authorization)
        {
            try
            {
                ShopeeUtil.SetCertificatePolicy();
                HttpWebRequest request = GetWebRequest(url, method);
                if (!string.IsNullOrEmpty(authorization))
                {
                    request.Headers["Authorization"] = authorization;
                }
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return ReadUTF8(response);
                }
            }
            catch (WebException ex)
            {
                // 平台的错误状态也带着JSON回复，其message前加"请求失败,"（如"请求失败,Invalid access_token."）
                if (ex.Response != null)
                {
                    string text;
                    using (WebResponse response = ex.Response)
                    {
                        text = ReadUTF8(response);
                    }
                    try
                    {
                        JObject reply = JObject.Parse(text);
                        reply["message"] = "请求失败," + (string)reply["message"];
                        return reply.ToString(Formatting.None);
                    }
                    catch (Exception)
                    {
                        return text;
                    }
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
