using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;
using System.Security.Authentication;
using Newtonsoft.Json;


namespace DorteZa
{
    /// <summary>
    /// Get discount list
    /// </summary> 
    public class V2_Get_discount_listRequest : IShopeeRequest<V2_Get_discount_listResponse>
    {
        ///<summary>
        ///Discount status filter
        ///Default parameter value :ongoing
        ///</summary>
        public string discount_status { get; set; }

        ///<summary>
        ///Page number
        ///Default parameter value :1
        ///</summary>
        public int page_no { get; set; }

        ///<summary>
        ///Size of data to be returned per page.
        ///Default parameter value :100
        ///</summary>
        public int page_size { get; set; }

        ///<summary>
        ///Start time to  update time. If other parameter is specify, this parameter is required.
        ///</summary>
        public string update_time_from { get; set; }

        ///<summary>
        ///End time to  update time. If other parameter is specify, this parameter is required.
        ///</summary>
        public string update_time_to { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/get_discount_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {

            // A zero page_no means the caller never set it, so it falls back to page 1.
            if (this.page_no == 0)
            {
                this.page_no = 1;
            }


            // A zero page_size means the caller never set it, so it falls back to 100 per page.
            if (this.page_size == 0)
            {
                this.page_size = 100;
            }


            // Only an empty string is replaced. A null discount_status is passed through
            // unchanged.
            if (this.discount_status == "")
            {
                this.discount_status = "ongoing";
            }


            // The update_time bounds are added even when they are null. What ShopeeDictionary does
            // with null values decides whether they are sent.
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("discount_status", this.discount_status);
            parameters.Add("page_no", this.page_no);
            parameters.Add("page_size", this.page_size);
            parameters.Add("update_time_from", this.update_time_from);
            parameters.Add("update_time_to", this.update_time_to);
            return parameters;
        }
    }
}
