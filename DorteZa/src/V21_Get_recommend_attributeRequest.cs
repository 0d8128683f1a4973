/*
 * Builds the get_recommend_attribute query from an item name, a category id and a cover image
 * value; GetParameters adds all three in that order, and the reply binds to
 * V21_Get_recommend_attributeResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 推荐类目属性
    /// </summary>
    public class V21_Get_recommend_attributeRequest : IShopeeRequest<V21_Get_recommend_attributeResponse>
    {
        public string item_name { get; set; }

        public long category_id { get; set; }

        public string cover_image { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/get_recommend_attribute";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_name", item_name);
            // category_id is a long and goes to Add as a number, unlike the two string fields
            // around it.
            parm.Add("category_id", category_id);
            parm.Add("cover_image", cover_image);
            return parm;
        }
    }
}
