/*
 * Requests category suggestions for one product name: GetApiName gives the path, GetApiUrl returns
 * an empty string, and GetParameters places item_name in a ShopeeDictionary.
 */
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;
using System.Security.Authentication;
using Newtonsoft.Json;


namespace DorteZa
{
    /// <summary>
    /// Get product category list by Get item name
    /// </summary>    
    public class V21_Category_recommendRequest : IShopeeRequest<V21_Category_recommendResponse>
    {
        ///<summary>
        ///Product name
        ///</summary>
        public string item_name { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/category_recommend";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            // item_name is added as given into a dictionary built fresh on each call.
            parameters.Add("item_name", this.item_name);
            return parameters;
        }
    }
}
