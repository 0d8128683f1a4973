/*
 * Describes a request to the logistics init info path for the orders named in ordersn_list, with
 * an is_batch flag.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;

namespace DorteZa.Request
{
    public class GetAirwayBillRequest : IShopeeRequest<DorteZa.Response.GetAirwayBillResponse>
    {
        /// <summary>
        /// Holds a single string, not a collection, and is passed unchanged as the ordersn_list
        /// parameter.
        /// </summary>
        public String ordersn_list { get; set; }

        public Boolean is_batch { get; set; }

        public string GetApiName()
        {
            return "/api/v1/logistics/init_info/get";

        }

        public string GetApiUrl()
        {
            // Unlike the requests that return "", this one returns the full address, ending in the
            // same path that GetApiName gives.
            return "https://partner.shopeemobile.com/api/v1/logistics/init_info/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new ShopeeDictionary()
        {

            {"ordersn_list",this.ordersn_list},
            {"is_batch",this.is_batch}
        };
        }
    }
}
