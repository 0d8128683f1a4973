using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Util;

namespace DorteZa
{
    /// <summary>
    /// 12/获取所有产品的基本信息
    /// </summary>
    public class V21_Get_item_base_infoRequest : IShopeeRequest<V21_Get_item_base_infoResponse>
    {
        /// <summary>
        /// Y	integer			物品ID列表(同一个id不允许在一个请求下重复使用,用到或略id,然后输入这个ID，请求其他衍生id。)
        /// </summary>
        public long item_id_list { get; set; }

        /// <summary>
        /// N	boolean			为 true 时返回税务信息
        /// </summary>
        public bool need_tax_info { get; set; }

        /// <summary>
        /// N	boolean			为 true 时返回投诉政策
        /// </summary>
        public bool need_complaint_policy { get; set; }

        /// <summary>
        /// 请求的服务
        /// </summary>
        public string GetApiName()
        {
            // The name contains "v2", so Execute routes it through the v2 POST with the access
            // token.
            return "/api/v2/product/get_item_base_info";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// 得到请求参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary dataDict = new ShopeeDictionary();
            dataDict.Add("item_id_list", item_id_list);
            // A bool has no unset state, so both flags are always sent, false included.
            dataDict.Add("need_tax_info", need_tax_info);
            dataDict.Add("need_complaint_policy", need_complaint_policy);       
            return dataDict;
        }
    }
}
