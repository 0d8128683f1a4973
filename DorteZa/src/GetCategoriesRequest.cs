/*
 * Requests the item category list. GetApiName and GetParameters describe the call through
 * IShopeeRequest. GetContent posts by itself to a fixed partner URL and turns the reply into a
 * GetCategoriesResponse that keeps the raw text in Body.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Request;

namespace DorteZa
{
    public class GetCategoriesRequest : IShopeeRequest<GetCategoriesResponse>
    {
        public string GetApiName()
        {
            return "/api/v1/item/categories/get";
        }
      
        public IDictionary<string, string> GetParameters()
        {
            var shopeeParams = new ShopeeDictionary
            {

            };
            return shopeeParams;
        }

        public string GetApiUrl()
        {
          // Empty, unlike GetContent, which uses its own hard-coded URL.
          return "";
        }

        public GetCategoriesResponse GetContent()
        {
            string methodURl = "https://partner.shopeemobile.com/api/v1/item/categories/get";
            IDictionary<string, string> headers = new Dictionary<string, string>();
            var postDateContent = PostDateFunc.ApiPostData(methodURl, headers);
            // A null or empty reply skips parsing and returns a response whose Body is that same
            // value.
            if (string.IsNullOrEmpty(postDateContent))
            {
                return new GetCategoriesResponse
                {
                    Body = postDateContent
                };
            }
            try
            {
                var content = (GetCategoriesResponse)JsonClassDic.JsonStringToEntity(postDateContent, typeof(GetCategoriesResponse));
                if (content == null)
                {
                    // Returns null here, not a Body-only object, so callers must check for null.
                    return null;
                }
                content.Body = postDateContent;
                return content;
            }
            catch
            {
                return new GetCategoriesResponse
                {
                    Body = postDateContent
                };
            }
        }
    }
}
