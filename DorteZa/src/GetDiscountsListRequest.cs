/*
 * Describes a request for a paged discount list, filtered by status and an update-time window, and
 * can also send that request itself. GetParameters and GetContent build the same five parameters
 * in the same order. GetContent posts them with PostDateFunc.ApiPostData to the host joined with
 * GetApiName. It then maps the JSON reply with JsonClassDic into a GetDiscountsListResponse and
 * keeps the raw text in Body.
 */
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using System;
using System.Collections.Generic;
using System.Net;

namespace DorteZa
{
    public class GetDiscountsListRequest : IShopeeRequest<GetDiscountsListResponse>
    {
        public string GetApiName()
        {
            return "/api/v1/discounts/get";
        }

        /// <summary>
        /// The members have explicit values that skip some numbers (0, 3, 4, 5). An unset
        /// discount_status is ALL, because an enum field defaults to 0.
        /// </summary>
        public enum discount_statusEnum { ALL = 0, UPCOMING = 3, ONGOING = 4, EXPIRED = 5 };
        public discount_statusEnum discount_status { get; set; }
        public string pagination_offset { get; set; }
        public string pagination_entries_per_page { get; set; }
        /// <summary>
        /// Both bounds are non-nullable DateTime values, so a bound left unset is DateTime.MinValue
        /// rather than absent. PostDateFunc.AddDateTime decides how each bound is written into the
        /// dictionary.
        /// </summary>
        public DateTime update_time_from { get; set; }
        public DateTime update_time_to { get; set; }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary shopeePars = new ShopeeDictionary();

            shopeePars.Add("discount_status", discount_status);
            shopeePars.Add("pagination_offset", pagination_offset);
            shopeePars.Add("pagination_entries_per_page", pagination_entries_per_page);
            PostDateFunc.AddDateTime(shopeePars, "update_time_from", update_time_from);
            PostDateFunc.AddDateTime(shopeePars, "update_time_to", update_time_to);            

            return shopeePars;
        }

        public string GetApiUrl()
        {
            return "";
        }


        /// <summary>
        ///  获取促销信息数据
        /// </summary>
        /// <returns></returns>
        public GetDiscountsListResponse GetContent()
        {
            string apiUrl = "https://partner.shopeemobile.com" + GetApiName();
            System.Net.HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(apiUrl);
            request.Timeout = 2000;
            request.Method = "POST";

            // These five Add calls repeat GetParameters step by step, so a parameter added or
            // renamed there must be changed here as well.
            var shopeePars = new ShopeeDictionary();
            shopeePars.Add("discount_status", discount_status);
            shopeePars.Add("pagination_offset", pagination_offset);
            shopeePars.Add("pagination_entries_per_page", pagination_entries_per_page);
            PostDateFunc.AddDateTime(shopeePars, "update_time_from", update_time_from);
            PostDateFunc.AddDateTime(shopeePars, "update_time_to", update_time_to);


            // The reply text is the only input to the mapping below. A null or empty text returns
            // a response that has nothing set except Body.
            string responseText = PostDateFunc.ApiPostData(apiUrl, shopeePars);

            // 返回数据
            if (string.IsNullOrEmpty(responseText))
            {
                return new GetDiscountsListResponse() { Body = responseText };
            }
            else
            {
                try
                {
                    GetDiscountsListResponse response = (GetDiscountsListResponse)JsonClassDic.JsonStringToEntity(responseText, typeof(GetDiscountsListResponse));

                    // A null result from the mapper is passed on as null, so callers must check
                    // the return value before reading Body.
                    if (response == null)
                    {
                        return null;
                    }
                    response.Body = responseText;
                    return response;
                }
                catch
                {
                    // A reply that cannot be mapped still returns a response holding the raw text
                    // in Body, so the caller can see what came back.
                    return new GetDiscountsListResponse() { Body = responseText };
                }
            }
        }
    }
}
