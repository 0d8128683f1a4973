/*
 * Adds items to an existing discount by posting a discount ID and an items string to the partner
 * host, then turning the JSON reply into an AddDiscountItemResponse. GetApiName and GetParameters
 * describe the call for a shared request runner, while GetContent sends the same two parameters
 * itself. Whenever GetContent returns an object, the raw reply text is kept in its Body.
 */
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;
using System.Net;

namespace DorteZa
{
    public  class AddDiscountItemRequest : IShopeeRequest<AddDiscountItemResponse>
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        public string discount_id { get; set; }
        /// <summary>
        /// item列表 [item_id, item_price, purchse_limit] [item_id, model_id, price], [item_id, item_price, purchse_limit,model_id, model_price]
        /// </summary>
        public string items { get; set; }

        /// <summary>
        /// Path only; GetContent puts the partner host in front of it to form the posted address.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v1/discount/items/add";
        }

        /// <summary>
        /// Both values go in unchanged; items is one preformatted string, so the caller builds its
        /// inner layout.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary { { "discount_id", discount_id }, { "items", items } };

            return parameters;
        }
        /// <summary>
        /// Returns an empty string; GetContent builds its own address and does not call this.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }
        /// <summary>
        /// 除商品修改
        /// </summary>
        /// <returns></returns>
        public AddDiscountItemResponse GetContent()
        {
            var url = "https://partner.shopeemobile.com" + GetApiName();
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 2000; //请求超时时间
            request.Method = "POST";

            // Repeats the parameters built in GetParameters, so a change to one must also be made
            // in the other.
            var parameters = new ShopeeDictionary { { "discount_id", discount_id }, { "items", items } };

            var myPostData = PostDateFunc.ApiPostData(url, parameters);
            // A null or empty reply still yields an object whose Body holds that value, so callers
            // can test Body instead of checking for null.
            if (string.IsNullOrEmpty(myPostData))
            {
                return new AddDiscountItemResponse()
                {
                    Body = myPostData
                };
            }

            try
            {
                // A null result from the conversion is the only path that returns null to the
                // caller.
                var response = (AddDiscountItemResponse)JsonClassDic.JsonStringToEntity(myPostData, typeof(AddDiscountItemResponse));
                if (response == null)
                    return null;
                response.Body = myPostData;
                return response;
            }
            catch
            {
                // Any exception while parsing ends here, giving an object with only Body set, so
                // callers can read the raw reply.
                return new AddDiscountItemResponse()
                {
                    Body = myPostData
                };
            }
        }
    }
}
