/*
 * Maps a response whose data array holds StoreHouseResponse records, each of which nests its own
 * StoreInfoList of StoreInfoResponse entries. Newtonsoft binds every property through its
 * JsonProperty name and parses the CreateTime text into DateTime values.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace DorteZa.Response.shopeeRenrafen
{
    public class GetStoreHouseMsgResponse : ShopeeResponse
    {
        [JsonProperty("data")]
        public IList<StoreHouseResponse> Data { get; set; }
    }
    public class StoreHouseResponse
    {
        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("StoreHouseName")]
        public string StoreHouseName { get; set; }

        [JsonProperty("StoreHouseCode")]
        public string StoreHouseCode { get; set; }

        [JsonProperty("Company")]
        public string Company { get; set; }

        [JsonProperty("Mobile")]
        public string Mobile { get; set; }


        [JsonProperty("ApiUrl")]
        public string ApiUrl { get; set; }

        [JsonProperty("AppKey")]
        public string AppKey { get; set; }

        [JsonProperty("HomeUrl")]
        public string HomeUrl { get; set; }

        /// <summary>
        /// DateTime is non-nullable. A JSON null, or text that Newtonsoft cannot read as a date,
        /// makes deserialization throw, and a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("CreateTime")]
        public DateTime CreateTime { get; set; }

        [JsonProperty("IsAll")]
        public bool IsAll { get; set; }


        /// <summary>
        /// The attribute still applies across the blank line. A missing key leaves the list null.
        /// </summary>
        [JsonProperty("StoreInfoList")]

        public IList<StoreInfoResponse> StoreInfoList { set; get; }
    }
    public class StoreInfoResponse
    {
        [JsonProperty("Id")]
        public int Id { get; set; }

        /// <summary>
        /// A plain int read from JSON. A missing key leaves 0.
        /// </summary>
        [JsonProperty("StoreHouseId")]
        public int StoreHouseId { get; set; }

        [JsonProperty("StoreName")]
        public string StoreName { get; set; }

        [JsonProperty("ReceiverName")]
        public string ReceiverName { get; set; }

        [JsonProperty("ReceiverMobile")]
        public string ReceiverMobile { get; set; }

        [JsonProperty("Province")]
        public string Province { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        /// <summary>
        /// The property and the JSON key are both spelled Ditrict, so incoming JSON must use that
        /// key, in any letter case, to fill it.
        /// </summary>
        [JsonProperty("Ditrict")]
        public string Ditrict { get; set; }

        [JsonProperty("Address")]
        public string Address { get; set; }

        [JsonProperty("CreateTime")]
        public DateTime CreateTime { get; set; }
    }
}
