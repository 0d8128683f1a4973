/*
 * Builds the support_size_chart query about one category: category_id, a long, is the sole
 * parameter put into the ShopeeDictionary, and the reply binds to V21_Support_size_chartResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 类目是否支持尺码表
    /// </summary>
    public class V21_Support_size_chartRequest : IShopeeRequest<V21_Support_size_chartResponse>
    {
        public long category_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/support_size_chart";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("category_id", category_id);
            return parm;
        }
    }
}
