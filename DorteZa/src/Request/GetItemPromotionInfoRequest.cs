/*
 * Describes a promotion lookup whose item_id_list parameter is built from ItemId.
 */
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa.Request
{
    public class GetItemPromotionInfoRequest : IShopeeRequest<GetItemPromotionInfoResponse>
    {
        public string ItemId { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/promotion/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/promotion/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            // ItemId is wrapped in brackets as text: "123" gives "[123]", "1,2" gives "[1,2]", and
            // null gives "[]".
            return new ShopeeDictionary
            {
                {"item_id_list", "[" + ItemId + "]"}
            };
        }
    }
}
