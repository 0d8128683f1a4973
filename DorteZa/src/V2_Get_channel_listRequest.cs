/*
 * Describes the get channel list request, which carries no endpoint-specific parameters.
 */
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_channel_listRequest : IShopeeRequest<V2_Get_channel_listResponse>
    {
        public string GetApiName()
        {
            return "/api/v2/logistics/get_channel_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Returns an empty dictionary, so any parameters sent with this call are added outside
            // this class.
            ShopeeDictionary parameters = new ShopeeDictionary();

            return parameters;
        }

    }
}
