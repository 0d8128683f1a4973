/*
 * Builds the signed parameter set for a POST call that turns a Pid and goods ids into promotion
 * links. GetParameters takes one Unix-seconds timestamp and builds the business pairs. It sorts
 * them by key, joins each non-empty key and value between two copies of the app secret, and
 * MD5-hashes that text into an uppercase hex sign. The sign is then added to a second, freshly
 * built set with the same pairs, and that set is what the caller receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PDDSDK.Response;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace PDDSDK.Request
{
    /// <summary>
    /// TOP API: pdd.ddk.oauth.goods.prom.url.generate request
    /// 
    /// <此API用于推广商品，根据多多进宝提供的商品id，生成推广商品url、App推广页面的H5链接>.
    /// </summary>
    public class PddDdkOauthGoodsPromUrlGenerateRequest : IPDDRequest<PddDdkOauthGoodsPromUrlGenerateResponse>
    {
        /// <summary>
        /// 推广位id
        /// </summary>
        public string Pid { get; set; }
        /// <summary>
        /// 以逗号分隔的id串,如: "7254254,427189710"
        /// </summary>
        public string GoodsIdList { get; set; }
        /// <summary>
        /// 是否生成短链接
        /// </summary>
        public bool GenerateShortUrl { get; set; }
        /// <summary>
        /// 是否使用多人团推广
        /// </summary>
        public bool MultiGroup { get; set; }
        /// <summary>
        /// 自定义参数，为链接打上自定义标签；自定义参数最长限制64个字节；格式为：{"uid":"12345"}
        /// </summary>
        public string CustomParameters { get; set; }
        /// <summary>
        /// 检查用户是否新用户
        /// </summary>
        public bool PullNew { get; set; }
        /// <summary>
        /// 生成url跳转至微信原生页面
        /// </summary>
        public bool GenerateWeappWebview { get; set; }
        /// <summary>
        /// 招商多多客专用PID
        /// </summary>
        public long ZsDuoId { get; set; }
        /// <summary>
        /// 是否返回完整小程序地址
        /// </summary>
        public bool GenerateWeApp { get; set; }
        #region IPDDRequest 成员
        /// <summary>
        /// The API name goes out as the "type" pair in both parameter sets, so it is part of the
        /// signed text.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.ddk.oauth.goods.prom.url.generate";
        }
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// appsecret is only mixed into the signed text and never added to the returned pairs;
        /// token and appkey go out as access_token and client_id.
        /// </summary>
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime time = DateTime.Now;
            string action = AppInfo.RequestNewUrl;
            string str = "";
            // Unix seconds, from now in UTC minus the UTC epoch.
            string timestamp = ConvertDateTimeInt(time);
            // The same timestamp string is passed to both builders so the signed value and the
            // sent value match.
            IDictionary<string, string> busParams = GetBusinessParams(timestamp, token, appkey);
            // With secret "s" and pairs b=2, a=1 this gives "sa1b2s", since GetStr sorts by key
            // and joins key and value with no separator.
            str = appsecret + GetStr(busParams) + appsecret;
            string sign = GetMD5(str);
            // Built anew rather than reusing busParams, which GetStr has reordered in place; the
            // sign is added only here, so it never covers itself.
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
            // Holds the fixed protocol pairs plus every request property; a property added to the
            // class must go here and in GetRequestParams alike.
            return new PDDDictionary {
                { "access_token", token },{ "type", GetApiName() },{ "data_type","JSON" },{ "client_id",appkey},{ "timestamp", timeStamp },
                { "p_id", Pid },{ "goods_id_list", GoodsIdList },{ "generate_short_url", GenerateShortUrl },{ "multi_group", MultiGroup },{ "custom_parameters", CustomParameters },{ "pull_new", PullNew },{ "generate_weapp_webview", GenerateWeappWebview },{ "zs_duo_id", ZsDuoId },{ "generate_we_app", GenerateWeApp }
            };
        }
        /// <summary>
        /// 获取请求参数列表
        /// </summary>
        /// <returns>请求参数列表</returns>
        private IDictionary<string, string> GetRequestParams(string timeStamp, string token, string appkey)
        {
            // Must list the same keys and values as GetBusinessParams, since any pair present only
            // here is sent but not covered by the sign.
            return new PDDDictionary {
                { "access_token", token },{ "type", GetApiName() },{ "data_type","JSON" },{ "client_id",appkey},{ "timestamp", timeStamp },{ "p_id", Pid },
                { "goods_id_list", GoodsIdList },{ "generate_short_url", GenerateShortUrl },{ "multi_group", MultiGroup },{ "custom_parameters", CustomParameters },{ "pull_new", PullNew },{ "generate_weapp_webview", GenerateWeappWebview },{ "zs_duo_id", ZsDuoId },{ "generate_we_app", GenerateWeApp }
            };
        }

        public String GetMD5(String ConvertString)
        {
            MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // The text is hashed as UTF-8 bytes, so non-ASCII CustomParameters hash the same on
            // every machine.
            var data = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString));

            // BitConverter gives uppercase byte pairs joined by dashes, such as "0A-FF-…";
            // removing the dashes leaves 32 hex characters for the 16-byte hash.
            var sb = System.BitConverter.ToString(data);
            sb = sb.Replace("-", "");
            return sb;
        }
        private string GetStr(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            // SortDictionary_Asc reorders the caller's dictionary in place and returns that same
            // instance, so busParams itself ends up sorted.
            parameters = SortDictionary_Asc(parameters);
            foreach (var item in parameters)
            {
                String key = item.Key;
                String value = item.Value;
                // A null or empty value drops its key as well, so, for example, a null
                // CustomParameters leaves no custom_parameters text in the signed string.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key + value);
                }
            }

            return query.ToString();
        }

        /// <summary>
        /// Sorts by key with string.CompareTo, which follows the current culture's ordering, then
        /// rewrites the given dictionary; the order carries over only if that dictionary enumerates
        /// in insertion order.
        /// </summary>
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> myList = new List<KeyValuePair<string, string>>(dic);
            myList.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2) {
                return s1.Key.CompareTo(s2.Key);
            }
            );
            // Clearing first keeps Add from meeting keys already present; the keys are unique
            // because they came from a dictionary.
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
            // The epoch here has unspecified kind, and subtraction ignores kind, so UtcNow minus
            // it still yields Unix seconds.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        /// <summary>
        /// 格式化为时间戳
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>时间</returns>
        private string ConvertDateTimeInt(DateTime time)
        {
            // Both sides are in UTC, so the difference equals Unix seconds.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Convert.ToInt64 rounds rather than truncates, so 12.6 seconds past the epoch gives
            // 13 and 12.5 gives 12.
            return Convert.ToInt64((time.ToUniversalTime() - startTime).TotalSeconds).ToString();
        }
        #endregion
    }
}
