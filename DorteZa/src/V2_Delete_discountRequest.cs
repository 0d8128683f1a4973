/*
 * Deletes a discount by id, giving a fixed path, an empty URL and a map with discount_id as its
 * only entry.
 */
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;
using System.Security.Authentication;
using Newtonsoft.Json;


namespace DorteZa
{
    /// <summary>
    /// Delete discount
    /// </summary>    
    public class V2_Delete_discountRequest : IShopeeRequest<V2_Delete_discountResponse>
    {
        ///<summary>
        ///Discount ID.
        ///</summary>
        public long discount_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/delete_discount";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            // discount_id is a long and defaults to 0 when never set, so an unset request still
            // passes 0 to Add.
            parameters.Add("discount_id", this.discount_id);
            return parameters;
        }
    }
}
