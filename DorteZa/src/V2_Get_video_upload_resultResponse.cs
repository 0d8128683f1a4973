/*
 * Maps a reply with error, message, request_id and a nested response. Also declares entry types
 * that pair a region with a video address, and a region with a thumbnail image address.
 */
using Newtonsoft.Json;
using DorteZa.Response;
namespace DorteZa
{
    public partial class V2_Get_video_upload_resultResponse : ShopeeResponse
    {
        /// <summary>
        /// Body carries no attribute and binds only to a JSON key of its own name.
        /// </summary>
        public string Body { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        [JsonProperty("response")]
        public V2_Get_video_upload_resultResponse_Response Response { get; set; }
    }
    public class V2_Get_video_upload_resultResponse_Three_video_url_listItem
    {
        [JsonProperty("video_url_region")]
        public string Video_url_region { get; set; }
        [JsonProperty("video_url")]
        public string Video_url { get; set; }


    }
    public class V2_Get_video_upload_resultResponse_Three_thumbnail_url_listItem
    {
        [JsonProperty("image_url_region")]
        public string Image_url_region { get; set; }
        [JsonProperty("image_url")]
        public string Image_url { get; set; }

    }
}
