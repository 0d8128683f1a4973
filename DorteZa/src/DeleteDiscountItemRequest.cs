/*
 * Removes an item, or one variation of it, from a discount by posting discount_id, item_id and an
 * optional variation_id to the discount item delete path, then turning the reply into a response
 * object. GetParameters and GetContent build the same keys separately, so a new field must be
 * added to both. Every non-null result GetContent returns carries the raw reply text in Body,
 * whether or not it deserialized.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;
using System.Net;

namespace DorteZa
{
    public class DeleteDiscountItemRequest : Request.IShopeeRequest<DorteZa.Response.DeleteDiscountItemResponse>
    {
        public string discount_id { get; set; }

        public string item_id { get; set; }

        public string variation_id { get; set; }
        public string GetApiName()
        {
            return "/api/v1/discount/item/delete";
        }


        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("discount_id", discount_id);
            parameters.Add("item_id", item_id);
            // variation_id is sent only when it is non-empty. Leaving it null or "" sends just the
            // discount and item ids.
            if (!string.IsNullOrEmpty(variation_id)) { parameters.Add("variation_id", variation_id); }

            return parameters;
        }

        public string GetApiUrl()
        {
            return "";
        }
        public DorteZa.Response.DeleteDiscountItemResponse GetContent()
        {
            string url = "https://partner.shopeemobile.com" + this.GetApiName();
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Timeout = 2000;
            httpWebRequest.Method = "POST";
            // GetContent posts this plain dictionary. It mirrors GetParameters key for key,
            // including the optional variation_id rule.
            IDictionary<string, string> dicRequestProductInfo = new Dictionary<string, string>();
            dicRequestProductInfo.Add("discount_id", discount_id);
            dicRequestProductInfo.Add("item_id", item_id);
            if (!string.IsNullOrEmpty(variation_id)) { dicRequestProductInfo.Add("variation_id", variation_id); }
            string jsonProductInfo = PostDateFunc.ApiPostData(url, dicRequestProductInfo);
            // A null or empty reply skips deserialization and yields a response whose only content
            // is that Body.
            if (string.IsNullOrEmpty(jsonProductInfo))
            {
                return new Response.DeleteDiscountItemResponse
                {
                    Body = jsonProductInfo
                };
            }
            try
            {
                Response.DeleteDiscountItemResponse deleteDiscountItemResponse = (Response.DeleteDiscountItemResponse)JsonClassDic.JsonStringToEntity(jsonProductInfo, typeof(Response.DeleteDiscountItemResponse));
                if (deleteDiscountItemResponse == null)
                {
                    // If the deserializer returns null, null is passed on rather than an empty
                    // response, so callers must check for it.
                    return null;
                }
                deleteDiscountItemResponse.Body = jsonProductInfo;
                return deleteDiscountItemResponse;
            }
            catch
            {
                // A deserialization exception is swallowed here, and the response holds only the
                // raw text in Body.
                return new Response.DeleteDiscountItemResponse
                {
                    Body = jsonProductInfo
                };
            }
        }

    }
}
