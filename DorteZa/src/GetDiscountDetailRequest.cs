/*
 * Fetches one page of a discount's details by posting discount_id, pagination_offset and
 * pagination_entries_per_page to the discount detail path and deserializing the reply.
 * GetParameters and GetContent list the same three keys separately, so they must stay in step.
 * Every non-null result GetContent returns keeps the raw reply text in Body.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;
using System.Net;

namespace DorteZa
{
    public class GetDiscountDetailRequest : Request.IShopeeRequest<DorteZa.Response.GetDiscountDetailResponse>
    {

        public string discount_id { get; set; }

        public string pagination_offset { get; set; }

        public string pagination_entries_per_page { get; set; }

        public string GetApiName()
        {
            return "/api/v1/discount/detail";
        }

        public IDictionary<string, string> GetParameters()
        {
            // All three values are strings passed unchanged. A null paging value is added as null,
            // and no default offset or page size is applied.
            return new ShopeeDictionary
            {
            {"discount_id",discount_id },
            {"pagination_offset",pagination_offset },
            {"pagination_entries_per_page",pagination_entries_per_page },

            };
        }

        public string GetApiUrl()
        {
            return "";
        }

        public DorteZa.Response.GetDiscountDetailResponse GetContent()
        {
            string url = "https://partner.shopeemobile.com" + this.GetApiName();
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Timeout = 2000;
            httpWebRequest.Method = "POST";
            // GetContent posts this dictionary, built from the same three properties as
            // GetParameters.
            IDictionary<string, string> dicRequestProductInfo = new Dictionary<string, string>();
            dicRequestProductInfo.Add("discount_id", discount_id);
            dicRequestProductInfo.Add("pagination_offset", pagination_offset);
            dicRequestProductInfo.Add("pagination_entries_per_page", pagination_entries_per_page);
            string jsonProductInfo = PostDateFunc.ApiPostData(url, dicRequestProductInfo);
            // A null or empty reply skips deserialization and returns a response carrying only
            // that Body.
            if (string.IsNullOrEmpty(jsonProductInfo))
            {
                return new Response.GetDiscountDetailResponse
                {
                    Body = jsonProductInfo
                };
            }
            try
            {
                Response.GetDiscountDetailResponse getDiscountDetailResponse = (Response.GetDiscountDetailResponse)JsonClassDic.JsonStringToEntity(jsonProductInfo, typeof(Response.GetDiscountDetailResponse));
                if (getDiscountDetailResponse == null)
                {
                    // A null result from the deserializer is returned as null, so callers must
                    // handle that case separately from an empty Body.
                    return null;
                }
                getDiscountDetailResponse.Body = jsonProductInfo;
                return getDiscountDetailResponse;
            }
            catch
            {
                // Any deserialization exception ends here, and the response holds only the raw
                // reply text.
                return new Response.GetDiscountDetailResponse
                {
                    Body = jsonProductInfo
                };
            }
        }
    }
}
