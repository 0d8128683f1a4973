/*
 * Builds the parameters for the logistics init call. ordersn is always sent, plus a pickup,
 * dropoff or non_integrated entry for each enabled flag. Each entry's value is a JSON object
 * string assembled from the properties.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa.Request
{
    public class InitRequest:IShopeeRequest<InitResponse>
    {
        public String OrderSn{ get; set; }
        /// <summary>
        /// 卖家地址地址 ID
        /// </summary>
        public int AddressId { get; set; }
        /// <summary>
        /// 取货时间 ID
        /// </summary>
        public String PickupTimeId { get; set; }
        public int BranchId { get; set; }
        public String SenderRealName { get; set; }
        public String TrackingNo { get; set; }
        public Boolean IsPickUp { get; set; }
        public Boolean IsDropOff { get; set; }
        public Boolean IsNonIntegrated { get; set; }

        public string GetApiName()
        {
            return "/api/v1/logistics/init";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/logistics/init";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary dicRequestParameters = new ShopeeDictionary();
            dicRequestParameters.Add("ordersn",OrderSn);
            // For example, AddressId 5 and PickupTimeId "t1" give
            // {"address_id":5,"pickup_time_id":"t1"}. The address id is written unquoted as a
            // number, while the time id is quoted.
            if (this.IsPickUp)
            {
                string pickupIn="{\"address_id\":"+this.AddressId+",\"pickup_time_id\":\""+this.PickupTimeId+"\"}";
                dicRequestParameters.Add("pickup",pickupIn);
            }
            // The flags are checked independently, so setting several adds several entries. With
            // no flag set, only ordersn is sent.
            if (this.IsDropOff)
            {
                string dropoffIn="{\"branch_id\":"+this.BranchId+",\"sender_real_name\":\""+this.SenderRealName+"\",\"tracking_no\":\""+this.TrackingNo+"\"}";
                dicRequestParameters.Add("dropoff",dropoffIn);
            }
            // TrackingNo feeds both this entry and the dropoff entry, so one value serves both
            // modes.
            if (this.IsNonIntegrated)
            {
                string non_integrated="{\"tracking_no\":\""+this.TrackingNo+"\"}";
                dicRequestParameters.Add("non_integrated", non_integrated);
            }
            return dicRequestParameters;
        }
    }
}
