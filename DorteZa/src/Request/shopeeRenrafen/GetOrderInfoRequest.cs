/*
 * Builds the order query sent to the server. GetParameters holds a single data parameter filled by
 * GetJson, and GetApiName gives the path that ShopeeRenrafenClient.Execute appends to its server
 * URL. GetJson picks one of three query shapes, fills in a default time range and paging, writes
 * the JSON by hand, and returns the result of RijndaelCrypt.EncryptTo applied to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DorteZa.Response;
using DorteZa.Util;
using Renrafen.CommonUtil;
using Newtonsoft.Json.Linq;

namespace DorteZa.Request.shopeeRenrafen
{
    /// <summary>
    /// 订单信息接口查询
    /// </summary>
    public class GetOrderInfoRequest : IShopeeRequest<DorteZa.Response.shopeeRenrafen.GetOrderInfoResponse>
    {
        /// <summary>
        /// Backs source so that a source never set is written as -1, not 0, in the query JSON.
        /// </summary>
        private int _source = -1;
        public string orderId { get; set; }
        public string orderCode { get; set; }
        public string create_starttime { get; set; }
        public string create_endtime { get; set; }

        public int statue { get; set; }
        public int source { get { return _source; } set { _source = value; } }
        public string content { get; set; }
        public int shopId { get; set; }
        public int sysType { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
        public string allShop { get; set; }

        public string GetApiName()
        {
            return "/GetOrderInfo";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("data", GetJson());

            return parameters;
        }
        public string GetJson() {
            string json = "{";
            // orderCode takes priority over orderId. Either one alone yields a one-field object
            // such as {"orderCode":"A1"}, and every other field, paging included, is left out.
            if (!string.IsNullOrEmpty(orderCode)) {
                json += "\"orderCode\":\"" + UpdateOrderInfoRequest.Esc(orderCode)+"\"}";
            } else if (!string.IsNullOrEmpty(orderId)) {
                json += "\"orderId\":\"" + UpdateOrderInfoRequest.Esc(orderId) + "\"}";
            } else {
                // The default window is the last day. An empty start, or any start string
                // containing 0001 anywhere (e.g. 0001-01-01 00:00:00), becomes now minus one day
                // in yyyy-MM-dd HH:mm:ss. These defaults, and the paging ones below, are written
                // back into the request's own properties.
                if (string.IsNullOrEmpty(create_starttime) || this.create_starttime.IndexOf("0001")>-1) {
                   create_starttime=DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (string.IsNullOrEmpty(this.create_endtime) || this.create_endtime.IndexOf("0001")>-1) {
                    create_endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (page<=0) {
                    page = 1;
                }
                // Any pageSize at or below 100 is raised to 100, so 0 and 50 both become 100; 200
                // stays 200.
                if (pageSize <= 100)
                {
                    pageSize = 100;
                }
                // Numeric fields are written unquoted; string fields are quoted after passing
                // through UpdateOrderInfoRequest.Esc.
                json += "\"create_starttime\":\"" + UpdateOrderInfoRequest.Esc(create_starttime) + "\",\"create_endtime\":\"" + UpdateOrderInfoRequest.Esc(this.create_endtime) + "\",\"page\":" + this.page + ",\"pageSize\":" + this.pageSize + ",\"statue\":" + this.statue + ",\"source\":" + this.source + ",\"content\":\"" + UpdateOrderInfoRequest.Esc(this.content) + "\",\"shopId\":" + this.shopId + ",\"sysType\":" + this.sysType + ",\"allShop\":\"" + UpdateOrderInfoRequest.Esc(this.allShop) + "\"}";
            }
            json = RijndaelCrypt.EncryptTo(json);
            return json;
        }
    }
}
