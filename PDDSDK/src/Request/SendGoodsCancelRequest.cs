using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
namespace PDDSDK.Request
{
    public class SendGoodsCancelRequest : IPDDRequest<OnlineCreateResponse>
    {
        /// <summary>
        /// 所属订单编号
        /// </summary>
        public string Tid { get; set; }
        /// <summary>
        /// 二次确认状态： 0 表示退款申请中， 1 表示卖家审核通过，已经同意退款， 2 表示卖家审核驳回，拒接退款， 3 表示退款关闭， 4 表示退款成功，已经将款退回给消费者
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 退款单编号
        /// </summary>
        public string RefundId { get; set; }
        /// <summary>
        /// 退款金额，单位分
        /// </summary>
        public string RefundFee { get; set; }
        /// <summary>
        /// 商家留言
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 发起退款的时间
        /// </summary>
        public string OperateTime { get; set; }
        #region IPDDRequest 成员
        public string GetApiName()
        {
            return "pdd.rdc.pddgenius.sendgoods.cancel";
        }
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// Sign is the MD5 of appsecret + sorted key/value pairs + appsecret. Example: fields b=2
        /// and a=1 with secret S give the signed text "Sa1b2S".
        /// </summary>
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime time = DateTime.Now;
            string action = AppInfo.RequestNewUrl;
            string str = "";
            // Seconds since the Unix epoch, from local now converted to UTC and measured against
            // the epoch in UTC.
            string timestamp = ConvertDateTimeInt(time);
            IDictionary<string, string> busParams = GetBusinessParams(timestamp, token, appkey);
            str = appsecret + GetStr(busParams) + appsecret;
            string sign = GetMD5(str);
            // A fresh dictionary is built because GetStr reorders busParams in place. Sign is
            // added after hashing, so it never enters the signed text.
            IDictionary<string, string> reqParam = GetRequestParams(timestamp, token, appkey);
            reqParam.Add("sign", sign);
            return reqParam;
        }

        /// <summary>
        /// 获取业务参数列表
        /// </summary>
        /// <returns>参数列表</returns>
        private IDictionary<string, string> GetBusinessParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary {
                { "access_token", token },{ "type", GetApiName() },{ "data_type","JSON" },{ "client_id",appkey},{ "timestamp", timeStamp },
                { "tid", Tid },{ "status", Status },{ "refund_id", RefundId },{ "refund_fee", RefundFee },{ "msg", Msg }
            };
        }
        /// <summary>
        /// 获取请求参数列表
        /// </summary>
        /// <returns>请求参数列表</returns>
        private IDictionary<string, string> GetRequestParams(string timeStamp, string token, string appkey)
        {
            return new PDDDictionary {
                { "access_token", token },{ "type", GetApiName() },{ "data_type","JSON" },{ "client_id",appkey},{ "timestamp", timeStamp },{ "tid", Tid },
                { "status", Status },{ "refund_id", RefundId },{ "refund_fee", RefundFee },{ "msg", Msg }
            };
        }

        public String GetMD5(String ConvertString)
        {
            MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // The text is hashed as UTF-8 bytes, so non-ASCII text such as Msg hashes the same
            // on every machine.
            var data = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString));

            // The 16 hash bytes become 32 uppercase hex digits once the dashes BitConverter
            // inserts are removed.
            var sb = System.BitConverter.ToString(data);
            sb = sb.Replace("-", "");
            return sb;
        }
        private string GetStr(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            parameters = SortDictionary_Asc(parameters);
            foreach (var item in parameters)
            {
                String key = item.Key;
                String value = item.Value;
                // A pair with a null or empty value is left out of the signed text but is still in
                // the request parameters.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key + value);
                }
            }

            return query.ToString();
        }

        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            // Sorts a copy, then empties and refills the passed dictionary, so the caller's
            // instance changes. Key order holds only if that dictionary keeps insertion order.
            List<KeyValuePair<string, string>> myList = new List<KeyValuePair<string, string>>(dic);
            myList.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2) {
                // CompareTo uses the current culture's rules, not ordinal order.
                return s1.Key.CompareTo(s2.Key);
            }
            );
            dic.Clear();
            foreach (KeyValuePair<string, string> item in myList)
            {
                dic.Add(item.Key, item.Value);
            }
            return dic;
        }



        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns>时间</returns>
        private string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        /// <summary>
        /// 格式化为时间戳
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>时间</returns>
        private string ConvertDateTimeInt(DateTime time)
        {
            // startTime is the epoch in UTC and time is converted to UTC first, so 1970-01-01
            // 00:00:10 UTC gives 10. Convert.ToInt64 rounds a half second to the nearest even value.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((time.ToUniversalTime() - startTime).TotalSeconds).ToString();
        }
        #endregion
    }
}
