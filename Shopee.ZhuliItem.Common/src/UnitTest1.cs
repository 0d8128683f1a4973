/*
 * Asks a remote distribution API for promotion click URLs for a list of item keys. GetGenClickUrl
 * builds the request DTO, and GetClickUrls serializes it to JSON and sends it through Excute.
 * Excute passes the JSON through Base64.ToBase64 into the Data query parameter of a GET and
 * returns the raw reply. The reply is parsed as an OpenResultDto, and its Data is then unpacked:
 * read as a gzip file path when NeedGzip is set, otherwise run through Base64.FromBase64 with
 * UTF-8. GetGenClickUrl then deserializes the unpacked Data into the URL list. Failures become an
 * empty string, an error-coded OpenResultDto or a null list rather than exceptions. TestMethod1
 * runs this chain for a single key.
 */
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Shopee.ZhuliItem.Common
{
    public class UnitTest1
    {
        public void TestMethod1()
        {
            List<string> str = new List<string>();
            str.Add("613408231569");
            GetGenClickUrl(str);
        }

        /// <summary>
        /// The method returns null whenever IsError is true. That covers every code other than 无,
        /// including the 接口调用错误 created locally when the call itself fails.
        /// </summary>
        public List<string> GetGenClickUrl(List<string> itemKeys)
        {
            // NeedGzip is not set and so stays false, which sends the reply down the
            // Base64.FromBase64 branch.
            var data = GetClickUrls(new GetGenClickUrlRequestDto
            {
                UserId = 0,
                MediaId = "YOUR_MEDIA_ID",
                MediaZoneId = "YOUR_MEDIA_ZONE_ID",
                ItemKeys = itemKeys,
                Type = "0"
            });

            if (data.IsError)
            {
                return null;
            }
            var result = JsonConvert.DeserializeObject<GetGenClickUrlResponseDto>(data.Data);
            return result.ClickUrls;
        }

       


        #region : GetClickUrls

        private OpenResultDto GetClickUrls(GetGenClickUrlRequestDto data)
        {
            try
            {

                string apiUrl = "http://puhuoapi.example/api/DistributionApi/GetGenClickUrl";

                string strResult = "";

                // Excute returns "" on any failure. Json.NET deserializes "" to null, so that case
                // reaches the else branch and becomes 接口调用错误.
                strResult = Excute(apiUrl, JsonConvert.SerializeObject(data));

                OpenResultDto result = JsonConvert.DeserializeObject<OpenResultDto>(strResult);

                if (result != null)
                {
                    // A blank Data is left as it is. Only non-blank Data is unpacked.
                    if (!string.IsNullOrWhiteSpace(result.Data))
                    {
                        // NeedGzip on the request decides how Data is read. When it is true, Data
                        // is treated as a path on disk, not as inline content.
                        if (data.NeedGzip)
                        {
                            result.Data = ReadGzipFromFile(result.Data);
                        }
                        else
                        {
                            result.Data = Base64.FromBase64(result.Data, System.Text.Encoding.UTF8);
                        }
                    }
                }
                else
                {
                    result = new OpenResultDto()
                    {
                        Code = OpenResultCode.接口调用错误,
                        Msg = "接口内部调用失败，请稍后重试"
                    };
                }


                return result;
            }
            catch (Exception exp)
            {
                // Any exception, such as malformed JSON, a decoding failure or a missing gzip
                // file, becomes 接口调用错误 with the exception text appended to the message.
                return new OpenResultDto()
                {
                    Code = OpenResultCode.接口调用错误,
                    Msg = "接口调用失败，" + exp.Message
                };
            }
        }



        /// <summary>
        /// Opens fileName from disk, decompresses the whole gzip stream and reads it as text.
        /// FileShare.Read lets other readers open the file at the same time.
        /// </summary>
        public static string ReadGzipFromFile(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var gzipStream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress))
                {
                    var sr = new StreamReader(gzipStream);
                    var result = sr.ReadToEnd();
                    sr.Close();

                    return result;
                }
            }
        }


        private string Excute(string apiUrl, string data, string referer = "")
        {
            try
            {
                // The data parameter is overwritten here, so the query below carries the converted
                // text, not the original JSON.
                data = Base64.ToBase64(data);

                // UrlEncode escapes characters such as '+', '/' and '=', which would otherwise
                // change how the query string is split. AppKey, Time and Sign are fixed literals.
                string param = string.Format("AppKey={0}&Time={1}&Data={2}&Sign={3}", "1", "2", HttpUtility.UrlEncode(data), "3");

                var webRequest = (HttpWebRequest)HttpWebRequest.Create(apiUrl + "?" + param);

                webRequest.Method = "GET";
                // The ServicePoint is shared by requests to the same host, so this setting also
                // affects later requests to that API.
                webRequest.ServicePoint.Expect100Continue = false;
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                webRequest.Referer = referer;
                webRequest.ContentType = "application/json";
                // 600000 ms is a ten-minute timeout, far longer than the helpers in PostDataFunc.
                webRequest.Timeout = 600000;

                var response = (HttpWebResponse)webRequest.GetResponse();
                var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                var result = sr.ReadToEnd();
                sr.Close();
                response.Close();
                webRequest.Abort();

                return result;
            }
            catch (Exception ex)
            {
                // Any network or read error yields an empty string. The caller then turns it into
                // an error result.
                return "";
            }
        }

        #endregion

        #region : Dto

        public class BaseResponseDto
        {
            public int NeedOrderVer { get; set; }

            public string LastUpdateTime { get; set; }
        }

        public class GetGenClickUrlResponseDto : BaseResponseDto
        {
            /// <summary>
            /// 推广返回地址
            /// 每个地址生成不同推广地址
            /// </summary>
            public List<string> ClickUrls { get; set; }
        }

        public class BaseRequestDto
        {
            /// <summary>
            /// 用户编号
            /// </summary>
            public int UserId { get; set; }

            /// <summary>
            /// 是否需要返回数据压缩
            /// </summary>
            public bool NeedGzip { get; set; }
        }

        public class GetGenClickUrlRequestDto : BaseRequestDto
        {
            public string Type { get; set; }

            public string MediaId { get; set; }

            public string MediaZoneId { get; set; }

            public List<string> ItemKeys { get; set; }
        }

        public class OpenResultDto
        {
            /// <summary>
            /// Because Code starts at 无, a deserialized reply with no Code field counts as success.
            /// </summary>
            public OpenResultDto()
            {
                Code = OpenResultCode.无;
                Msg = string.Empty;
            }


            /// <summary>
            /// The property is derived from Code alone; Msg and Data play no part.
            /// </summary>
            public bool IsError
            {
                get
                {
                    if (Code == OpenResultCode.无)
                    {
                        return false;
                    }

                    return true;
                }
            }

            /// <summary>
            /// 返回代码
            /// </summary>
            public OpenResultCode Code { get; set; }

            /// <summary>
            /// 返回消息
            /// </summary>
            public string Msg { get; set; }

            /// <summary>
            /// 返回数据
            /// </summary>
            public string Data { get; set; }
        }

        /// <summary>
        /// 返回代码
        /// </summary>
        public enum OpenResultCode
        {
            /// <summary>
            /// 操作成功
            /// </summary>
            无 = 0,

            /// <summary>
            /// 用户不存在
            /// </summary>
            用户不存在 = 1001,

            /// <summary>
            /// 用户授权过期
            /// </summary>
            用户1688授权过期 = 1002,

            /// <summary>
            /// 用户未配置淘宝店铺
            /// </summary>
            用户未配置淘宝店铺 = 1003,

            /// <summary>
            /// 用户淘宝店铺订购过期
            /// </summary>
            用户淘宝店铺订购过期 = 1004,

            /// <summary>
            /// 用户淘宝店铺授权过期
            /// </summary>
            用户淘宝店铺授权过期 = 1005,

            /// <summary>
            /// 接口参数校验错误
            /// </summary>
            接口参数校验错误 = 1006,

            /// <summary>
            /// 需要升级订购
            /// </summary>
            需要升级订购 = 1007,

            /// <summary>
            /// 铺货数量限制
            /// </summary>
            铺货数量限制 = 1008,

            /// <summary>
            /// 接口调用错误
            /// </summary>
            接口调用错误 = 1009,

            /// <summary>
            /// 接口内部错误
            /// </summary>
            接口内部错误 = 2000,

            /// <summary>
            /// 业务错误
            /// </summary>
            业务错误 = 2001
        }

        #endregion

    }
}
