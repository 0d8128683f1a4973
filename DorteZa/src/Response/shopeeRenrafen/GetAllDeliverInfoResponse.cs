/*
 * Maps a data array of objects with DeliverName and DeliverCode strings; a reply without data
 * leaves Data null rather than empty.
 */
using DorteZa.Response;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa.Response.shopeeRenrafen
{
    public class GetAllDeliverInfoResponse : ShopeeResponse
    {
        [JsonProperty("data")]
        public IList<DeliverInfoResponse> Data { get; set; }
    }

    public class DeliverInfoResponse
    {
        [JsonProperty("DeliverName")]
        public string DeliverName { get; set; }

        [JsonProperty("DeliverCode")]
        public string DeliverCode { get; set; }
    }
}
