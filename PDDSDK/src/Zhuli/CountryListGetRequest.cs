using System.Collections.Generic;

namespace PDDZHULISDK
{
    /// <summary>
    /// 商家后台：店铺可选的国家或地区
    /// </summary>
    public class CountryListGetRequest
    {
        public string mallId { get; set; }

        /// <summary>
        /// 商家后台登录 cookie
        /// </summary>
        public string cookie { get; set; }

        /// <summary>
        /// 调用失败或返回不能解析时返回 null
        /// </summary>
        public CountryListGetResponse CountryListGet()
        {
            Dictionary<string, string> parms = new Dictionary<string, string>();
            // A null mallId is still placed in the map.
            parms["mallId"] = mallId;
            string body = ZhuliClient.Post("CountryListGet", parms, cookie);
            return JsonClassDic.JsonStringToEntity(body, typeof(CountryListGetResponse)) as CountryListGetResponse;
        }
    }

    public class CountryListGetResponse
    {
        public List<countryInfo> countryInfoList { get; set; }
    }
}
