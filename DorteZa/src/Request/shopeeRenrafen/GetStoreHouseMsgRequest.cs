/*
 * Describes a call to the /GetStoreHouseMsg endpoint whose single data parameter is the Data text
 * after RijndaelCrypt.EncryptTo.
 */
using DorteZa.Response.shopeeRenrafen;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeeRenrafen
{
    public class GetStoreHouseMsgRequest : IShopeeRequest<GetStoreHouseMsgResponse>
    {
        /// <summary>
        /// Rijndael
        /// </summary>
        public string Data { get; set; }

        public string GetApiName()
        {
            return "/GetStoreHouseMsg";
        }

        /// <summary>
        /// Returns an empty string; only GetApiName names the endpoint.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Encryption happens here, so Data must be set as plain text before parameters are built;
        /// PushSpecInfoRequest, by contrast, sends its Data unchanged.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {
                {"data",RijndaelCrypt.EncryptTo(Data)}
            };
            return parameters;
        }
    }
}
