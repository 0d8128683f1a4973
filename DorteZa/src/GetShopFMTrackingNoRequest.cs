/*
 * Describes a paged, date-bounded request for the v1 first-mile tracking number endpoint. Its api
 * name contains no "v2", "auth" or ShopeeChat part, so ShopeeClient.Execute sends it through the
 * final generic ApiPostData branch.
 */
using System.Collections.Generic;
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Newtonsoft.Json;
using DorteZa.Util;

namespace DorteZa
{
    /// <summary>
    /// 获取店铺首公里单号
    /// </summary>
    public class GetShopFMTrackingNoRequest : IShopeeRequest<GetShopFMTrackingNoResponse>
    {
        public string to_date { get; set; }

        public string from_date { get; set; }

        public string pagination_entries_per_page { get; set; }

        public string pagination_offset { get; set; }

        public string GetApiName()
        {
            return "/api/v1/fm_tn/get";
        }

        /// <summary>
        /// 得到请求参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary dataDict = new ShopeeDictionary();

            dataDict.Add("to_date", to_date);
            dataDict.Add("from_date", from_date);
            dataDict.Add("pagination_entries_per_page", pagination_entries_per_page);
            dataDict.Add("pagination_offset", pagination_offset);

            return dataDict;
        }

        /// <summary>
        /// An empty URL means Execute targets serverUrl plus the api name, or an empty URL when
        /// serverUrl is empty too.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }
    }
}
