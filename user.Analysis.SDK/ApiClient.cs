/*
 * Reports one function-use record to the statistics server: the int overload turns the login
 * number into text and calls the string overload, which packs the fields into a JSON object, POSTs
 * it to ServerUrl plus /UploadFunUse and reads the reply into a FunUseResponse. Failures do not
 * throw to the caller; they come back as ErrorCode "100" with a message, as does an unset
 * ServerUrl. ServerUrl is shared static state, so it has to be set before any call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using user.Analysis.SDK.Response;

namespace user.Analysis.SDK
{
    /// <summary>
    /// 用户行为统计：把一次功能使用以 JSON POST 到 {ServerUrl}/UploadFunUse，返回 FunUseResponse 的 JSON。
    /// 未设置 ServerUrl 时不上传，返回 ErrorCode "100"。
    /// </summary>
    public static class ApiClient
    {
        /// <summary>
        /// Shared by every call; a trailing slash is trimmed before the path is appended, so a
        /// value ending in / reaches the same endpoint as one without it.
        /// </summary>
        public static string ServerUrl { get; set; }

        /// <summary>
        /// 主程序以数字登录编号上报
        /// </summary>
        public static void UploadFunUse(string adminName, string adminPwd, int loginId, string funCode, string funName,
            int useCount, string useType, DateTime useTime, bool isOk, out FunUseResponse response)
        {
            UploadFunUse(adminName, adminPwd, loginId.ToString(), funCode, funName, useCount, useType, useTime, isOk, out response);
        }

        public static void UploadFunUse(string adminName, string adminPwd, string loginId, string funCode, string funName,
            int useCount, string useType, DateTime useTime, bool isOk, out FunUseResponse response)
        {
            response = new FunUseResponse();
            if (string.IsNullOrEmpty(ServerUrl))
            {
                response.ErrorCode = "100";
                response.ErrorMessage = "未设置统计服务地址";
                return;
            }
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                parms["AdminName"] = adminName;
                parms["AdminPwd"] = adminPwd;
                parms["LoginId"] = loginId;
                parms["FunCode"] = funCode;
                parms["FunName"] = funName;
                parms["UseCount"] = useCount;
                parms["UseType"] = useType;
                parms["UseTime"] = useTime;
                parms["IsOk"] = isOk;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerUrl.TrimEnd('/') + "/UploadFunUse");
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                // A request that stalls past 15 seconds throws, which the catch below turns into
                // code "100".
                request.Timeout = 15000;
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(parms));
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (WebResponse rsp = request.GetResponse())
                using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    // An empty body or a JSON null deserializes to null, so a fresh response with
                    // a null ErrorCode is used, which IsError reads as success.
                    response = JsonConvert.DeserializeObject<FunUseResponse>(reader.ReadToEnd()) ?? new FunUseResponse();
                }
            }
            catch (Exception ex)
            {
                // The response still holds the object created at the start, since the assignment
                // above only happens once deserializing succeeds.
                response.ErrorCode = "100";
                response.ErrorMessage = ex.Message;
            }
        }
    }
}
