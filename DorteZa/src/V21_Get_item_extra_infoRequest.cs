/*
 * Asks for extra item information for an id held in item_id_list, through the same three members
 * as the other requests: a fixed path, an empty URL and a one-entry parameter map.
 */
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;
using System.Security.Authentication;
using Newtonsoft.Json;


namespace DorteZa
{
    /// <summary>
    /// Get second and third product data
    /// </summary>    
    public class V21_Get_item_extra_infoRequest : IShopeeRequest<V21_Get_item_extra_infoResponse>
    {
        ///<summary>
        ///item_id_list
        ///</summary>
        public long item_id_list { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/get_item_extra_info";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            // Passed as a long; the returned map holds strings, so ShopeeDictionary.Add turns it
            // into text.
            parameters.Add("item_id_list", this.item_id_list);
            return parameters;
        }
    }
}
