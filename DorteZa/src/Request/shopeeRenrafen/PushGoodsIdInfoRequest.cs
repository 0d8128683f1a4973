/*
 * Sends the caller-set strings Data and UserName under the parameter keys data and userName to the
 * /PushGoodsIdInfo path, and is typed to produce a PushGoodsIdInfoResponse.
 */
using System.Collections.Generic;
using System.Dynamic;


namespace DorteZa.Request.shopeeRenrafen
{
    public class PushGoodsIdInfoRequest : IShopeeRequest<DorteZa.Response.shopeeRenrafen.PushGoodsIdInfoResponse>
    {

        public string Data { get; set; }
        public string UserName { get; set; }

        public string GetApiName()
        {
            return "/PushGoodsIdInfo";
        }


        public string GetApiUrl()
        {
            // Returns an empty string, so the path from GetApiName is the only endpoint
            // information this request supplies.
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {

            return new ShopeeDictionary(){
                {"data",this.Data},
                {"userName",this.UserName}
            };
        }
    }
}
