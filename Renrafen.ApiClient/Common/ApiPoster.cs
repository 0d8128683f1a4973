using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 接口调用的传输方式（所有请求和服务共用）：
    /// POST {Domain}/{ApiName}，请求体为 JSON（请求对象的公开属性，或服务给出的参数），
    /// Content-Type: application/json; charset=utf-8。
    /// 服务端返回一个 JSON 对象，字段名与返回类的属性同名（不区分大小写），
    /// 出错时带 ErrorCode、ErrorMessage（以及 SubErrorCode、SubErrorMessage）。
    /// 连不上服务器或返回内容无法解析时，返回对象的 ErrorCode 为 "100"，ErrorMessage 为原因。
    /// </summary>
    public static class ApiPoster
    {
        public const string TRANSPORT_ERROR = "100";

        public static T Post<T>(string domain, string apiName, object payload, bool isGZip) where T : BaseResponse, new()
        {
            string body = null;
            try
            {
                string url = (domain ?? string.Empty).TrimEnd('/') + "/" + apiName;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.Timeout = 60000;
                if (isGZip)
                {
                    request.AutomaticDecompression = DecompressionMethods.GZip;
                }
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload));
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                T result = JsonConvert.DeserializeObject<T>(body);
                if (result == null)
                {
                    throw new Exception("返回内容为空");
                }
                result.Body = body;
                return result;
            }
            catch (Exception ex)
            {
                T result = new T();
                result.ErrorCode = TRANSPORT_ERROR;
                result.ErrorMessage = ex.Message;
                result.Body = body;
                return result;
            }
        }
    }
}
