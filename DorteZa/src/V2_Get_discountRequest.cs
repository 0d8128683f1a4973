/*
 * Describes a get discount request for one discount id, with a page number and page size.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_discountRequest : Request.IShopeeRequest<V2_Get_discountResponse>
    {
        public long discount_id { get; set; }
        public int page_no { get; set; }
        public int page_size { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/get_discount";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The defaults are written back into the properties, so calling GetParameters changes
            // the object: page_no 0 becomes 1 and page_size 0 becomes 100. Negative values pass
            // through unchanged.
            if (page_no == 0)
            {
                page_no = 1;
            }
            if (page_size == 0)
            {
                page_size = 100;
            }
            return new ShopeeDictionary()
            {
            {"discount_id",discount_id.ToString()},
            {"page_no",page_no.ToString()},
            {"page_size",page_size.ToString()}
            };
        }
    }
}
