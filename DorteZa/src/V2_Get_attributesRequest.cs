/*
 * Describes a get attributes request for one category in a given language.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_attributesRequest : Request.IShopeeRequest<V2_Get_attributesResponse>
    {
        public string language { get; set; }
        public int category_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/get_attributes";
        }

        public IDictionary<string, string> GetParameters()
        {
            // category_id is converted with ToString, so the default 0 is sent as "0". language
            // goes in exactly as set, null included.
            return new ShopeeDictionary()
            {
            {"language",language},
            {"category_id",category_id.ToString()},
            };
        }

        public string GetApiUrl()
        {
            return "";
        }
    }
}
