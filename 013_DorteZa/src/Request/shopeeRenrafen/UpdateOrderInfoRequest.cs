using DorteZa.Response.shopeeRenrafen;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeeRenrafen
{
    /// <summary>
    /// Builds the order-update payload for the back office; every property is sent as-is, so unset
    /// strings become empty quoted values and unset ints become 0.
    /// </summary>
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
        /// The JSON is assembled by hand and then encrypted, so field order and quoting here define
        /// the plaintext the receiver decrypts.
        /// </summary>
        public string GetJson()
        {
            // String values are inserted without escaping, so a quote or backslash in any of them
            // changes the JSON structure.
            string val = @"{";
            // Numeric fields go in unquoted, while string fields are wrapped in quotes; keep that
            // split when adding a field.
            val += "\"id\":" + id + ",";
            val += "\"orderCode\":\"" + orderCode + "\",";
            val += "\"tradeUrl\":\"" + tradeUrl + "\",";
            val += "\"productId\":\"" + productId + "\",";
            val += "\"sendorderCode\":\"" + sendorderCode + "\",";
            val += "\"shopId\":" + shopId + ",";
            val += "\"type\":" + type + ",";
            val += "\"expressName\":\"" + expressName + "\",";
            val += "\"expressNo\":\"" + expressNo + "\",";
            val += "\"buyer\":\"" + buyer + "\",";
            val += "\"tradeCode\":\"" + tradeCode + "\",";
            val += "\"sysType\":" + sysType + ",";
            val += "\"statue\":" + statue + ",";
            val += "\"ids\":\"" + ids + "\",";
            val += "\"grossProfit\":\"" + grossProfit + "\",";
            val += "\"orderFee\":\"" + orderFee + "\",";
            val += "\"storeHouse\":\"" + storeHouse + "\",";
            val += "\"storeHouseId\":\"" + storeHouseId + "\",";
            val += "\"tradeTime\":\"" + tradeTime + "\",";
            // Last field carries no trailing comma, so any new field must go before it or move the
            // comma.
            val += "\"isAll\":\"" + isAll + "\"";

            val += "}";
            // Only the encrypted text leaves this method; GetParameters sends it as the single
            // "data" value.
            val = RijndaelCrypt.EncryptTo(val);
            return val;
        }

    }


}
