/*
 * Requests the list of logistics channels and maps the reply into a GetLogisticsResponse.
 * GetParameters returns an empty ShopeeDictionary and GetContent posts an empty dictionary, so
 * category_id plays no part in either. GetContent uses the same pattern as the discount request:
 * it posts through PostDateFunc.ApiPostData, maps with JsonClassDic and keeps the raw text in
 * Body.
 */
using DorteZa.Parser;
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;
using System.Net;

namespace DorteZa
{
    public class GetLogisticsRequest : IShopeeRequest<GetLogisticsResponse>
    {
        public string category_id { set; get; }

        public string GetApiName()
        {
            return "/api/v1/logistics/channel/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/logistics/channel/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            return parameters;
        }

        /// <summary>
        /// 获取物流
        /// </summary>
        /// <returns></returns>
        public GetLogisticsResponse GetContent()
        {
            string apiUrl = "https://partner.shopeemobile.com/api/v1/logistics/channel/get";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiUrl);
            request.Timeout = 2000;
            request.Method = "POST";

            IDictionary<string, string> parameters = new Dictionary<string, string>();
            // The posted dictionary is empty, so the body carries no fields from this class's
            // properties.
            string responseText = PostDateFunc.ApiPostData(apiUrl, parameters);

            // 返回数据
            if (string.IsNullOrEmpty(responseText))
            {
                return new GetLogisticsResponse() { Body = responseText };
            }
            else
            {
                try
                {
                    GetLogisticsResponse response = (GetLogisticsResponse)JsonClassDic.JsonStringToEntity(responseText, typeof(GetLogisticsResponse));

                    if (response == null)
                    {
                        // Null from the mapper is returned as null. The empty-text path and the
                        // failed-parse path both still return a response that holds Body.
                        return null;
                    }
                    response.Body = responseText;
                    return response;
                }
                catch
                {
                    return new GetLogisticsResponse() { Body = responseText };
                }
            }
        }
    }

}
