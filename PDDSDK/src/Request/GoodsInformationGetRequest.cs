/*
 * Builds the signed parameters for looking up one product by GoodsId. PDDClient.Execute posts them
 * and parses the reply into GoodsInformationGetResponse. Signing takes a Unix-second timestamp and
 * sorts token, API type, data type, client id, timestamp and goods_id by key. It then joins each
 * key with its value, wraps the result in the app secret and MD5-hashes it into sign.
 */
using PDDSDK.Response;
using System;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// TOP API: pdd.goods.information.get
    /// </summary>
    public class GoodsInformationGetRequest : IPDDRequest<GoodsInformationGetResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string GoodsId { get; set; }

        public string type { get; set; }


        public string GetApiName()
        {
            // Sent as the "type" parameter and included in the signed string.
            return "pdd.goods.information.get";
        }
        //获取请求方式
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {

            DateTime time = DateTime.Now;
            string RequestPath = AppInfo.RequestNewUrl;
            string sign = "";

            // One timestamp feeds both the signed and the sent parameters, so they agree.
            string timeStamp = ConvertDateTimeInt(time);
            IDictionary<string, string> signingParams = GetBusinessParams(timeStamp, token, appkey);
            sign = appsecret + GetStr(signingParams) + appsecret;
            string hashedString = GetMD5(sign);
            IDictionary<string, string> requestParams = GetRequestParams(timeStamp, token, appkey);
            requestParams.Add("sign", hashedString);
            return requestParams;
        }
        /// <summary>
        /// goods_id sorts after data_type and before timestamp in the signed string. A null or
        /// empty GoodsId is dropped by PDDDictionary's Add, which leaves it out of both the sign
        /// and the request.
        /// </summary>
        private IDictionary<string, string> GetBusinessParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary()
            {
                {"access_token", token},
                {"type", GetApiName()},
                {"data_type", "JSON"},
                {"client_id", appkey},
                {"timestamp", timeStamp},

                {"goods_id", GoodsId}
            };
        }
        /// <summary>
        /// Kept identical to GetBusinessParams, so every field sent is one that was signed.
        /// </summary>
        private IDictionary<string, string> GetRequestParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary()
            {
                {"access_token", token},
                {"type", GetApiName()},
                {"data_type", "JSON"},
                {"client_id", appkey},
                {"timestamp", timeStamp},
              
                {"goods_id", GoodsId}
                
            };
        }
        /// <summary> 字符串MD5加密
        /// 
        /// </summary>
        /// <param name="ConvertString">待加密的字符串</param>
        /// <returns></returns>
        public string GetMD5(string ConvertString)
        {

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            // Leaves 32 uppercase hex characters.
            t2 = t2.Replace("-", "");
            return t2;
        }
        private string GetStr(IDictionary<string, string> parameters)
        {
            //第一步：把字典按Key的字母顺序排序
            StringBuilder query = new StringBuilder();
            // Sorting happens in place: the dictionary passed in is cleared and refilled in key
            // order.
            parameters = SortDictionary_Asc(parameters);
            //第二步：把所有参数名和参数值串在一起
            IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key + value);
                }
            }
            return query.ToString();
        }
        #region url加密
        /// <summary>
        ///  Dictionary按升序排序
        /// </summary>
        /// <param name="dic">待排序的Dictionary</param>
        /// <returns></returns>
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            // string.CompareTo is culture-sensitive, so key order follows the current culture's
            // rules rather than raw character codes.
            List<KeyValuePair<string, string>> item = new List<KeyValuePair<string, string>>(dic);
            item.Sort((s1, s2) => s1.Key.CompareTo(s2.Key));
            dic.Clear();
            //重装载
            foreach (KeyValuePair<string, string> pair in item)
            {
                dic.Add(pair.Key, pair.Value);
            }
            //返回的才是排序后的字典
            IDictionary<string, string> dicSortAsc = dic;
            return dicSortAsc;
        }
        #endregion

        private string GetTimeStamp()
        {
            // Convert.ToInt64 rounds rather than truncates the fractional seconds.
            TimeSpan timeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(timeSpan.TotalSeconds).ToString();
        }
        private string ConvertDateTimeInt(System.DateTime time)
        {
            // Local time is converted to UTC first, so the Unix seconds do not depend on the
            // machine's time zone.
            DateTime start = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            DateTime current = time.ToUniversalTime();
            TimeSpan elapsed = current - start;
            return System.Convert.ToInt64(elapsed.TotalSeconds).ToString();
        }
    }
}
