using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK.Response;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// pdd.goods.country.get 的响应
    /// </summary>
    public class pddGoodsCountryGetResponse : PDDResponse
    {
        public CountryListResult goods_country_get_response { get; set; }
    }

    /// <summary>
    /// 国家或地区列表
    /// </summary>
    public class CountryListResult
    {
        [JsonProperty("country_list")]
        public List<countryInfo> countryInfoList { get; set; }
    }

    /// <summary>
    /// 一个国家或地区
    /// </summary>
    public class countryInfo
    {
        public string country_id { get; set; }

        public string country_name { get; set; }
    }
}
