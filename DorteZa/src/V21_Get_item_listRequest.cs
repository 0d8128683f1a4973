using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Util;

namespace DorteZa
{
    /// <summary>
    /// 5/获取产品列表
    /// </summary>
    public class V21_Get_item_listRequest : IShopeeRequest<V21_Get_item_listResponse>
    {
        /// <summary>
        /// Y	integer			取消列表输出的序数—第一次输入0然后按照第一次返回结果输出的输入步骤的offset值
        /// </summary>
        public int offset { get; set; }

        /// <summary>
        /// Y	integer			上传每一页的物品数量（不超过100）
        /// </summary>
        public int page_size { get; set; }

        /// <summary>
        /// N	integer			过滤特定日期范围内的产品列表(update_time_from: from date to check)
        /// </summary>
        public string update_time_from { get; set; }

        /// <summary>
        /// N	integer			过滤特定日期范围内的产品列表(update_time_from: to date you want to check)
        /// </summary>
        public string update_time_to { get; set; }

        /// <summary>
        /// N	integer			过滤特定状态的列表: ["NORMAL", "BANNED", "DELETED", "UNLIST", "REVIEWING"]
        /// </summary>
        public string item_status { get; set; }

        /// <summary>
        /// 请求的服务
        /// </summary>
        public string GetApiName()
        {
            // The name contains "v2", so Execute sends this through the v2 ApiPostData overload
            // together with the access token.
            return "/api/v2/product/get_item_list";
        }

        public string GetApiUrl()
        {
            // Execute reads this only when serverUrl is empty; otherwise it joins serverUrl and
            // GetApiName.
            return "";
        }

        /// <summary>
        /// 得到请求参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary dataDict = new ShopeeDictionary();
            // offset and page_size are ints, so they are always added, even at 0, which is the
            // offset of the first page.
            dataDict.Add("offset", offset);
            dataDict.Add("page_size", page_size);
            dataDict.Add("update_time_from", update_time_from);
            dataDict.Add("update_time_to", update_time_to);
            dataDict.Add("item_status", item_status);          
            return dataDict;
        }
    }
}
