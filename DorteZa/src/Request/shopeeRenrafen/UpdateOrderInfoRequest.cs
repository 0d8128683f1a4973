/*
 * Builds the data for an order update as a JSON object assembled by hand and sends it as a single
 * data parameter, after passing it through RijndaelCrypt.EncryptTo. GetParameters calls GetJson,
 * and GetJson calls Esc on every string field. Each call therefore rebuilds the payload from the
 * current property values.
 */
using DorteZa.Response.shopeeRenrafen;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeeRenrafen
{
    public class UpdateOrderInfoRequest : IShopeeRequest<UpdateOrderInfoResponse>
    {
        public int type { get; set; }
        public int id { get; set; }
        public string orderCode { get; set; }
        public int shopId { get; set; }
        public string tradeUrl { get; set; }
        public string productId { get; set; }
        public string sendorderCode { get; set; }
        public string expressName { get; set; }
        public string expressNo { get; set; }
        public string buyer { get; set; }
        public string tradeCode { get; set; }
        public int sysType { get; set; }
        public int statue { get; set; }
        public string ids { get; set; }
        public string grossProfit { get; set; }
        public string orderFee { get; set; }
        public string storeHouse { get; set; }
        public string storeHouseId { get; set; }
        public string tradeTime { get; set; }
        public string isAll { get; set; }
        public string GetApiName()
        {
            return "/UpdateOrderInfo";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new ShopeeDictionary()
            {
                {"data",GetJson() }
            };
        }
        /// <summary>
        /// Integer fields are written bare and string fields are quoted, in a fixed key order with
        /// no trailing comma after isAll. A null string becomes an empty quoted value; for example,
        /// a null expressNo gives "expressNo":"".
        /// </summary>
        public string GetJson()
        {
            // String values are escaped with Esc before insertion so they cannot change the JSON
            // structure.
            string val = @"{";
            val += "\"id\":" + id + ",";
            val += "\"orderCode\":\"" + Esc(orderCode) + "\",";
            val += "\"tradeUrl\":\"" + Esc(tradeUrl) + "\",";
            val += "\"productId\":\"" + Esc(productId) + "\",";
            val += "\"sendorderCode\":\"" + Esc(sendorderCode) + "\",";
            val += "\"shopId\":" + shopId + ",";
            val += "\"type\":" + type + ",";
            val += "\"expressName\":\"" + Esc(expressName) + "\",";
            val += "\"expressNo\":\"" + Esc(expressNo) + "\",";
            val += "\"buyer\":\"" + Esc(buyer) + "\",";
            val += "\"tradeCode\":\"" + Esc(tradeCode) + "\",";
            val += "\"sysType\":" + sysType + ",";
            val += "\"statue\":" + statue + ",";
            val += "\"ids\":\"" + Esc(ids) + "\",";
            val += "\"grossProfit\":\"" + Esc(grossProfit) + "\",";
            val += "\"orderFee\":\"" + Esc(orderFee) + "\",";
            val += "\"storeHouse\":\"" + Esc(storeHouse) + "\",";
            val += "\"storeHouseId\":\"" + Esc(storeHouseId) + "\",";
            val += "\"tradeTime\":\"" + Esc(tradeTime) + "\",";
            val += "\"isAll\":\"" + Esc(isAll) + "\"";

            val += "}";
            // Whatever EncryptTo returns replaces the plain JSON, so GetParameters never sends the
            // readable text.
            val = RijndaelCrypt.EncryptTo(val);
            return val;
        }

        internal static string Esc(string s)
        {
            if (s == null) return "";
            // The capacity starts at the input length because escaping can only lengthen the
            // output, never shorten it.
            var sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

    }


}
