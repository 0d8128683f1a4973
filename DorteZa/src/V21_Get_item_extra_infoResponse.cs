/*
 * Holds the typed result of the get_item_extra_info call: Json.NET binds each property to the key
 * named in its JsonProperty attribute, and Response carries a list of per-item statistics.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorteZa.Response;

namespace DorteZa
{
	/// <summary>
	/// V21.product.get_item_extra_info response.
	/// </summary>
	public class V21_Get_item_extra_infoResponse: ShopeeResponse
	{

		/// <summary>
		/// These top-level fields sit beside Response, and any key missing from the reply leaves
		/// its property null.
		/// </summary>
		[JsonProperty("error")]
		public string Error { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("warning")]
		public string Warning { get; set; }

		[JsonProperty("request_id")]
		public string Request_id { get; set; }

		/// <summary>
		///  response 
		/// </summary>
		[JsonProperty("Response")]
		public V21_Get_item_extra_info_Response Response { get; set; }
	}

	/// <summary>
	/// Wraps the "Response" object, and Item_list stays null when that key is absent.
	/// </summary>
	public class V21_Get_item_extra_info_Response
	{
		[JsonProperty("Item_list")]
		public System.Collections.Generic.List<V21_Get_item_extra_info_Item_list> Item_list { get; set; }
	}
	public class V21_Get_item_extra_info_Item_list
	{
		/// <summary>
		/// Item ids are long because they can exceed the int range. The counts below are int.
		/// </summary>
		[JsonProperty("Item_id")]
		public long Item_id { get; set; }

		[JsonProperty("Sale")]
		public int Sale { get; set; }

		[JsonProperty("Views")]
		public int Views { get; set; }

		[JsonProperty("Likes")]
		public int Likes { get; set; }

		/// <summary>
		/// A double, so fractional ratings such as 4.5 are kept.
		/// </summary>
		[JsonProperty("Rating_star")]
		public double Rating_star { get; set; }

		[JsonProperty("Comment_count")]
		public int Comment_count { get; set; }
	}
}
