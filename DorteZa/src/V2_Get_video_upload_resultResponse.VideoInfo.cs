/*
 * Models the response and video_info parts of a video upload result. Both classes are partial, so
 * more members can be declared in other parts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public partial class V2_Get_video_upload_resultResponse_Video_info
    {

        [JsonProperty("video_url_list")]
        public List<V2_Get_video_upload_resultResponse_Three_video_url_listItem> Video_url_list { get; set; }

        [JsonProperty("thumbnail_url_list")]
        public List<V2_Get_video_upload_resultResponse_Three_thumbnail_url_listItem> Thumbnail_url_list { get; set; }

        /// <summary>
        /// Duration is an int that reads 0 when the key is absent.
        /// </summary>
        [JsonProperty("duration")]
        public int Duration { get; set; }
    }


    public partial class V2_Get_video_upload_resultResponse_Response
    {

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Null when the reply has no video_info key.
        /// </summary>
        [JsonProperty("video_info")]
        public V2_Get_video_upload_resultResponse_Video_info Video_info { get; set; }
    }
}
