/*
 * Builds the request for the GetProductUrl path: GetParameters puts a single "data" entry whose
 * value is the product fields written as JSON and then passed through RijndaelCrypt.EncryptTo, so
 * none of the fields are sent as separate keys.
 */
using DorteZa.Request.shopeeRenrafen;
using DorteZa.Response.shopeeRenrafen;
using System.Collections.Generic;

namespace DorteZa.Request.shopeeRenrafen
{
    public class GetProductUrlRequest : IShopeeRequest<GetProductUrlResponse>
    {
        public string productId { get; set; }
        public int shopId { get; set; }
        public string productName { get; set; }
        public string productCode { get; set; }
        public string url { get; set; }
        public string createTime { get; set; }
        public int type { get; set; }

        public string GetApiName()
        {
            return "/GetProductUrl";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // Each call rebuilds and re-encrypts the JSON, so property changes made before the
            // call are picked up.
            parm.Add("data",GetJson());
            return parm;
        }

        /// <summary>
        /// String values are escaped before insertion, so quotes or backslashes in them keep the JSON
        /// whole. shopId and type are written as bare numbers.
        /// </summary>
        public string GetJson()
        {
            string result = "{";
            // Key order is fixed, with the five escaped strings first and the two ints last.
            // Example: shopId 12 and type 1 end the text as "shopId":12,"type":1}.
            result += "\"productId\":\"" + UpdateOrderInfoRequest.Esc(productId) + "\","
                + "\"productName\":\"" + UpdateOrderInfoRequest.Esc(productName) + "\","
                + "\"productCode\":\"" + UpdateOrderInfoRequest.Esc(productCode) + "\","
                + "\"url\":\"" + UpdateOrderInfoRequest.Esc(url) + "\","
                + "\"createTime\":\"" + UpdateOrderInfoRequest.Esc(createTime) + "\","
                + "\"shopId\":" + shopId + ","
                + "\"type\":" + type+ "}";
            
            // Encryption runs only after the string is complete, so the escaping above applies to
            // the plaintext JSON.
            result = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(result);
            return result;
        }
    }
}
