/*
 * Subclasses name the API and add their own fields through AddBusinessParams. GetParameters fills
 * the common fields, calls that hook, then signs every key present and adds sign last.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// 开放平台请求的公共部分：公共参数（type、client_id、access_token、data_type、timestamp）
    /// 加业务参数，sign = MD5(secret + 按键名升序的 键值… + secret) 的大写十六进制。空值不参与。
    /// </summary>
    public abstract class BasePDDRequest<T> : IPDDRequest<T> where T : PDDResponse
    {
        public abstract string GetApiName();

        public virtual string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// 加入本接口的业务参数
        /// </summary>
        protected virtual void AddBusinessParams(PDDDictionary parameters)
        {
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("type", GetApiName());
            parameters.Add("client_id", appkey);
            parameters.Add("access_token", token);
            parameters.Add("data_type", "JSON");
            // Whole seconds since the Unix epoch in UTC, truncated: 100.9 seconds after the epoch
            // gives "100".
            parameters.Add("timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString());
            // Must run before the keys are collected, or business fields would be sent but not
            // signed.
            AddBusinessParams(parameters);

            List<string> keys = new List<string>(parameters.Keys);
            // Ordinal sort compares character codes, so upper-case keys come before lower-case
            // ones, and "client_id" comes before "data_type", which comes before "type".
            keys.Sort(string.CompareOrdinal);
            StringBuilder sb = new StringBuilder(appsecret);
            foreach (string key in keys)
            {
                // Key and value are joined with no separator. With only client_id=k and type=t,
                // the string is appsecret + "client_idk" + "typet" + appsecret.
                sb.Append(key).Append(parameters[key]);
            }
            sb.Append(appsecret);
            using (MD5 md5 = MD5.Create())
            {
                // sign is added after the loop, so it never signs itself. BitConverter gives
                // dashed upper-case hex, and removing the dashes leaves 32 characters.
                parameters.Add("sign", BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()))).Replace("-", ""));
            }
            return parameters;
        }
    }
}
