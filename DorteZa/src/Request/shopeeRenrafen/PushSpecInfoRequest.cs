/*
 * Describes a call to the /PushSpecInfo endpoint that sends a data payload with shop ID, site and
 * shop name. No value is transformed here.
 */
using DorteZa.Response.shopeeRenrafen;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeeRenrafen
{
    public class PushSpecInfoRequest : IShopeeRequest<PushSpecInfoResponse>
    {
        /// <summary>
        /// Rijndael
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// ShopId, Site and ShopName are plain text and go out under the camel-case keys shopId,
        /// site and shopName.
        /// </summary>
        public string ShopId { get; set; }
        public string Site { get; set; }
        public string ShopName { get; set; }

        public string GetApiName()
        {
            return "/PushSpecInfo";
        }

        /// <summary>
        /// Returns an empty string; only GetApiName names the endpoint.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Data is added unchanged, unlike GetStoreHouseMsgRequest, which encrypts in
        /// GetParameters.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {
                {"data",Data},
                {"shopId",ShopId},
                {"site",Site},
                {"shopName",ShopName}
            };
            return parameters;
        }
    }
}
