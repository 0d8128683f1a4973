/*
 * Collects seller info, a declare date and a quantity as strings and exposes them as the three
 * parameters of a first-mile tracking number call. GetParameters and GetContent build the same
 * three keys. GetContent posts them through PostDateFunc.ApiPostData to a fixed address and parses
 * the reply with JsonClassDic into a GetAttributesResponse that also keeps the raw text in Body.
 */
using System.IO;
using System.Net;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;


namespace DorteZa
{
    public class GenerateFMTrackingNoRequest : IShopeeRequest<GenerateFMTrackingNoResponse>
    {

        /// <summary>
        /// Seller information in JSON format
        /// </summary>
        public string seller_info { get; set; }

        /// <summary>
        /// day before which the product(s) can be collected by 3PL, in format of YYYY-MM-DD.
        /// </summary>
        public string declare_date { get; set; }

        /// <summary>
        /// Number of order length in tracking number
        /// </summary>
        public string quantity { get; set; }

        public string GetApiName()
        {
            return "/api/v1/fm_tn/generate";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();

            parameters.Add("seller_info", this.seller_info);
            parameters.Add("declare_date", this.declare_date);
            parameters.Add("quantity", this.quantity);
            return parameters;
        }
        public string GetApiUrl()
        {
            return "";
        }


        #region 测试接口调试代码
        /// <summary>
        /// Has three outcomes. An empty or null reply gives a response holding only that Body. A
        /// parse that yields null returns null. A parse exception falls back to a Body-only
        /// response, so Body is the way to tell a failure apart.
        /// </summary>
        public GetAttributesResponse GetContent()
        {
            string url = "https://partner.shopeemobile.com/api/v1/fm_tn/generate";

            HttpWebRequest webRequet = (HttpWebRequest)HttpWebRequest.Create(url); ;
            webRequet.Timeout = 2000;
            webRequet.Method = "POST";

            IDictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("seller_info", seller_info);
            dic.Add("declare_date", declare_date);
            dic.Add("quantity", quantity);
            // Posts the plain Dictionary built just above, with the same keys in the same order as
            // GetParameters.
            string result = PostDateFunc.ApiPostData(url, dic);
            if (string.IsNullOrEmpty(result))
            {
                return new GetAttributesResponse { Body = result };
            }

            try
            {
                GetAttributesResponse response = (GetAttributesResponse)JsonClassDic.JsonStringToEntity(result, typeof(GetAttributesResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = result;
                return response;
            }
            catch
            {
                return new GetAttributesResponse { Body = result };
            }
        }
        #endregion
    }
}
