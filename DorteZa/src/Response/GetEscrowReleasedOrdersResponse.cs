using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa.Response
{
	public class GetEscrowReleasedOrdersResponse : ShopeeResponse
    {
        /// <summary>
        /// Carries no JsonProperty attribute. By its name it holds the raw response text.
        /// </summary>
        public string body { get; set; }

        /// <summary>
        /// List of orders with escrow_release_time in the past 24 hours from now
        /// </summary>
        [JsonProperty("orders")]
        public List<ordersEscrowRelease> orders { get; set; }
    }

    /// <summary>
    /// One order whose escrow has been released, with the amount paid to the seller.
    /// </summary>
    public class ordersEscrowRelease
    {
        /// <summary>
        /// ordersn
        /// </summary>
        [JsonProperty("ordersn")]
        public string ordersn { get; set; }
        /// <summary>
        /// The amount we transferred to the seller
        /// </summary>
        [JsonProperty("payout_amount")]
        public float payout_amount { get; set; }
        /// <summary>
        /// escrow_release_time
        /// </summary>
        [JsonProperty("escrow_release_time")]
        public string escrow_release_time { get; set; }
    }
}
