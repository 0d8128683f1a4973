/*
 * Builds the get_category call, which sends one language parameter and expects a
 * V2_Get_categoryResponse.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DorteZa
{
    public class V2_Get_categoryRequest : Request.IShopeeRequest<V2_Get_categoryResponse>
    {


        /// <summary>
        /// Passed through as-is. If it is left unset, Add receives null for language.
        /// </summary>
        public string language { get; set; }



        public string GetApiName()
        {
            return "/api/v2/global_product/get_category";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new ShopeeDictionary(){
                {"language",this.language}
            };
        }
    }
}
