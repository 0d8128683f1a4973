using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// Get discount list continued
    /// </summary>    
    public class GetDiscountsListResponse : ShopeeResponse
    {
        /// <summary>
        /// Carries no JsonProperty attribute. By its name it holds the raw response text.
        /// </summary>
        public string body { get; set; }

        ///<summary>
        ///Discount list
        ///</summary>
        [JsonProperty("discount")]
        public List<discount_Item> discount { get; set; }

        ///<summary>
        ///There are more discounts to be fetched if true.
        ///</summary>
        [JsonProperty("more")]
        public string more { get; set; }

        ///<summary>
        ///Request Id.
        ///</summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }

        /// <summary>
        /// Nested inside the response class, so it is referenced as
        /// GetDiscountsListResponse.discount_Item.
        /// </summary>
        public class discount_Item
        {

            ///<summary>
            ///Discount ID.
            ///</summary>
            [JsonProperty("discount_id")]
            public string discount_id { get; set; }

            ///<summary>
            ///Discount Name.
            ///</summary>
            [JsonProperty("discount_name")]
            public string discount_name { get; set; }

            ///<summary>
            ///The discount start time.
            ///</summary>
            [JsonProperty("start_time")]
            public string start_time { get; set; }

            ///<summary>
            ///The discount end time.
            ///</summary>
            [JsonProperty("end_time")]
            public string end_time { get; set; }

            ///<summary>
            ///Discount status.
            ///</summary>
            [JsonProperty("status")]
            public string status { get; set; }
        }

    }
}
