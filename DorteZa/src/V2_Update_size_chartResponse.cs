/*
 * Reply to the size chart update. It extends ShopeeResponse and reads error, message, warning and
 * request_id as strings, with no payload object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorteZa.Response;

namespace DorteZa
{
	/// <summary>
	/// V2.product.update_size_chart response.
	/// </summary>
	public class V2_Update_size_chartResponse: ShopeeResponse
	{
		public string Body { get; set; }

		[JsonProperty("error")]
		public string Error { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("warning")]
		public string Warning { get; set; }

		[JsonProperty("request_id")]
		public string Request_id { get; set; }
	}
}
