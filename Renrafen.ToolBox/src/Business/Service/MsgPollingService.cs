/*
 * Polls a remote endpoint for user messages newer than a given time. MsgPollingGet builds the
 * query URL with a password from GetSszgpassword and performs a synchronous GET. It then turns the
 * body into a GetUserMsgsResponse, either deserialized from JSON or carrying error code 100 with
 * the raw body. Failures are logged instead of thrown.
 */
using Newtonsoft.Json;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Renrafen.ToolBox.Business.Service
{
    public  class MsgPollingService
    {
        public static GetUserMsgsResponse MsgPollingGet(string lastTime)
        {
            GetUserMsgsResponse rsp = new GetUserMsgsResponse();
            HttpWebRequest httpRequest = null;
            WebResponse httpResponse = null;
            Stream stream = null;
            StreamReader reader = null;
            httpRequest = null;
            httpResponse = null;
            stream = null;
            reader = null;

            try
            {
                string responseContent = string.Empty;
                // lastTime and the password go into the query string exactly as given, without URL
                // encoding.
                var url = "http://msg.example/api/GetUserMsg.ashx?type=1004&lastUpdateTime=" + lastTime + "&_sszgpwd=" + GetSszgpassword();

                httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.Method = "GET";

                httpRequest.ContentType = "application/json";

                using (var response = httpRequest.GetResponse())
                {
                    httpResponse = response;
                    reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                    responseContent = reader.ReadToEnd();
                }

                // An empty body and the literal replies "false" and "无权访问" count as refusals: no
                // JSON parse is attempted, and the body is kept as ErrorMessage.
                if (!string.IsNullOrEmpty(responseContent) && responseContent != "false" && responseContent != "无权访问")
                {
                    rsp = JsonConvert.DeserializeObject<GetUserMsgsResponse>(responseContent);
                }
                else
                {
                    rsp.ErrorCode = "100";
                    rsp.ErrorMessage = responseContent;
                }
                return rsp;
            }
            catch (Exception ex)
            {
                // After an exception the method falls through and returns the blank response
                // created at the start, with no error code set.
                Log.WriteLog(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }

                if (httpResponse != null)
                {
                    httpResponse.Close();
                }
            }

            return rsp;
        }


        /// <summary>
        /// Prefix plus milliseconds since 1970-01-01 08:00 on the local clock, passed through
        /// DataConvert.ToLong; on a machine set to UTC+8 this is the current Unix time in
        /// milliseconds.
        /// </summary>
        private static string GetSszgpassword()
        {
            var p = "<msg-password-prefix>";
            var myTime = "1970-01-01 00:00:00";
            var start = DateTime.Parse(myTime).AddHours(8);

            var txTime = DateTime.Now.Subtract(start);
            return p + DataConvert.ToLong(txTime.TotalMilliseconds);
        }


    }

}
