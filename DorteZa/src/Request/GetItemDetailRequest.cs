/*
 * Describes the lookup of one item: a v1 path, its full partner URL, and a single item_id
 * parameter taken from ItemId.
 */
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa.Request
{
    public class GetItemDetailRequest : IShopeeRequest<GetItemDetailResponse>
    {
        public long ItemId { get; set; }

        /// <summary>
        /// 正式权限接口名称  
        /// </summary>
        /// <returns></returns>
   
        public string GetApiName()
        {
           return "/api/v1/item/get";
        }

        /// <summary>
        /// 请求参数地址
        /// </summary>
        /// <returns></returns>
       
        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/get";
        }
       
        public IDictionary<string, string> GetParameters()
        {
            // ItemId is a long handed straight to ShopeeDictionary; an unset ItemId goes in as 0.
            return new ShopeeDictionary
            {
                {"item_id", ItemId}
            };
        }
    }
}
