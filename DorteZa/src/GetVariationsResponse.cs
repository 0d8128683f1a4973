/*
 * Deserialization shapes for a variation lookup reply. The top-level type extends ShopeeResponse
 * and uses Json.NET attributes to map item_id, request_id, msg, a list of tier definitions and a
 * list of AddTierVariationItem entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorteZa.Response;

namespace DorteZa
{
	public class GetVariationsResponse : ShopeeResponse
    {
        public string Body { get; set; }
        [JsonProperty("item_id")]
		public string item_id { get; set; }

		[JsonProperty("request_id")]
		public string request_id { get; set; }

		[JsonProperty("msg")]
		public string msg { get; set; }

		[JsonProperty("tier_variation")]
		public IList<Tier_variationItem> tier_variation { get; set; }

		[JsonProperty("variation_id_list")]
		public IList<AddTierVariationItem> variation_id_list { get; set; }
	}
	/// <summary>
	/// One tier: a name with string arrays of options and image URLs. Either array stays null when
	/// its key is absent.
	/// </summary>
	public class Tier_variationItem
	{
		[JsonProperty("name")]
		public string name { get; set; }

		[JsonProperty("options")]
		public string[] options { get; set; }

		[JsonProperty("images_url")]
		public string[] images_url { get; set; }
	}
}
