using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 物流地址返回
    /// </summary>
    public class GetAddressResponse : ShopeeResponse
    {
        [JsonProperty("address_list")]
        public List<GetAddressResponse_Address> address_list { get; set; }
    }

    public class GetAddressResponse_Address
    {
        [JsonProperty("address_id")]
        public long address_id { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("address")]
        public string address { get; set; }

        [JsonProperty("zipcode")]
        public string zipcode { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        [JsonProperty("town")]
        public string town { get; set; }

        [JsonProperty("address_flag")]
        public List<string> address_flag { get; set; }
    }
}
