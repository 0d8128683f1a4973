/*
 * Describes the get_category call: a caller sets language, GetParameters packs it into a
 * ShopeeDictionary, and the reply is parsed as V2_Get_categoryResponse, the category-list shape
 * defined further down.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品类目
    /// </summary>
    public class V21_Get_categoryRequest : IShopeeRequest<V2_Get_categoryResponse>
    {
        public string language { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/get_category";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("language", language);
            return parm;
        }
    }
}
