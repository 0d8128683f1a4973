/*
 * Describes the v2 call that lists product brands for a category, paged by offset and page_size,
 * filtered by status and with a language setting. Its result type is V2_Get_brand_listResponse.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 产品品牌
    /// </summary>
    public class V21_Get_brand_listRequest : IShopeeRequest<V2_Get_brand_listResponse>
    {
        /// <summary>
        /// All four ints default to 0 and are always sent, so an unset page_size goes out as 0.
        /// </summary>
        public int offset { get; set; }
        public int page_size { get; set; }
        public int category_id { get; set; }
        public int status { get; set; }
        /// <summary>
        /// 语言设定
        /// </summary>
        public string language { get; set; }

        /// <summary>
        /// Path only; GetApiUrl is empty.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/product/get_brand_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Numbers are handed to ShopeeDictionary as they are; language goes as given.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary {
            { "offset", offset },
            { "page_size", page_size },
            { "category_id", category_id },
            { "status", status },
            { "language", language },};
            return parameters;
        }
    }
}
