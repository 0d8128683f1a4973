/*
 * Builds the get_brand_list query for one category: offset and page_size select a page, status and
 * language are sent alongside, and all five values are added to the ShopeeDictionary in
 * declaration order.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 品牌列表
    /// </summary>
    public class V2_Get_brand_listRequest : IShopeeRequest<V2_Get_brand_listResponse>
    {
        public int offset { get; set; }

        public int page_size { get; set; }

        public long category_id { get; set; }

        public int status { get; set; }

        public string language { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/get_brand_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // offset, page_size and status are ints, so unset ones are passed to Add as 0.
            parm.Add("offset", offset);
            parm.Add("page_size", page_size);
            parm.Add("category_id", category_id);
            parm.Add("status", status);
            parm.Add("language", language);
            return parm;
        }
    }
}
