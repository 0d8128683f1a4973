using System.Collections.Generic;
using System.Web;
using Renrafen.CommonUtil;

namespace DorteZa.Request.shopeeRenrafen
{
    /// <summary>
    /// The payload is built as JSON, encrypted, and sent as the single "data" parameter.
    /// </summary>
    public class PushProductUrlRequest : IShopeeRequest<Response.shopeeRenrafen.PushProductUrlResponse>
    {
        public int id { get; set; }
        public string productId { get; set; }
        public int shopId { get; set; }
        public string productName { get; set; }
        public string productCode { get; set; }
        public string url { get; set; }
        public string createTime { get; set; }
        public int type { get; set; }
        public bool isDefault { get; set; }
        public string remark { get; set; }

        public string GetApiName()
        {
            return "/PushProductUrl";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("data",GetJson());
            return parameters;
        }

        /// <summary>
        /// The url is sent URL-encoded; the url property itself is left as given.
        /// </summary>
        public string GetJson()
        {
            string url = this.url;
            if (!string.IsNullOrEmpty(url))
            {
                url = HttpUtility.UrlEncode(url);
            }
            // The JSON is concatenated by hand; string fields are escaped, so a quote or backslash
            // in them keeps the JSON whole. isDefault is emitted as the quoted string "True" or
            // "False", not as a JSON boolean.
            string json = "{";
            json += "\"id\":" + id
                + ",\"productId\":\"" + UpdateOrderInfoRequest.Esc(productId)
                + "\",\"productName\":\"" + UpdateOrderInfoRequest.Esc(productName)
                + "\",\"productCode\":\"" + UpdateOrderInfoRequest.Esc(productCode)
                + "\",\"url\":\"" + UpdateOrderInfoRequest.Esc(url)
                + "\",\"createTime\":\"" + UpdateOrderInfoRequest.Esc(createTime)
                + "\",\"shopId\":" + shopId
                + ",\"type\":" + type
                + ",\"isDefault\":\"" + isDefault
                + "\",\"remark\":\"" + UpdateOrderInfoRequest.Esc(remark)
                + "\"}";
            // Only the encrypted text leaves this method. The plain JSON is never returned.
            json = RijndaelCrypt.EncryptTo(json);
            return json;
        }
    }
}
