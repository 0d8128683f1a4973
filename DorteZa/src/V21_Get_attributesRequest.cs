/*
 * Describes a v2 call for a category's attributes, sending language and category_id. Its reply
 * type is V2_Get_attributesResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品类目属性
    /// </summary>
    public class V21_Get_attributesRequest : IShopeeRequest<V2_Get_attributesResponse>
    {
        public string language { get; set; }

        public int category_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/get_attributes";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("language", language);
            // category_id is an int, so it is always sent, while a null or empty language is left
            // out.
            parm.Add("category_id", category_id);
            return parm;
        }
    }
}
