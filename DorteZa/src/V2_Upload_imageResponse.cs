/*
 * Reply to an image upload. Besides the error, message, warning and request_id strings, it maps a
 * response object holding image_info, which gives the image id and a list of region and URL pairs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorteZa.Response;

namespace DorteZa
{
	/// <summary>
	/// V2.media_space.upload_image response.
	/// </summary>
	public class V2_Upload_imageResponse: ShopeeResponse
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
		
		/// <summary>
		///  response Message
		/// </summary>
		[JsonProperty("response")]
		public V2_Upload_imageResponse_Response Response { get; set; }

	}

	/// <summary>
	/// One URL for the uploaded image, tagged with its image_url_region.
	/// </summary>
	public class V2_Upload_imageResponse_Three_image_url_listItem
	{
		[JsonProperty("image_url_region")]
		public string Image_url_region { get; set; }

		[JsonProperty("image_url")]
		public string Image_url { get; set; }
	}
	public class V2_Upload_imageResponse_Image_info
	{
		[JsonProperty("image_id")]
		public string Image_id { get; set; }

		/// <summary>
		/// Stays null when the reply has no image_url_list key.
		/// </summary>
		[JsonProperty("image_url_list")]
		public System.Collections.Generic.List<V2_Upload_imageResponse_Three_image_url_listItem> Image_url_list { get; set; }
	}
	public class V2_Upload_imageResponse_Response
	{
		[JsonProperty("image_info")]
		public V2_Upload_imageResponse_Image_info Image_info { get; set; }
	}
}
