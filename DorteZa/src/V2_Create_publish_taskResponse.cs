/*
 * Maps a reply with error, message, warning, request_id and a response object that holds a
 * publish_task_id string. Body has no attribute and binds only to a JSON key of its own name;
 * otherwise it stays null.
 */
using Newtonsoft.Json;
using DorteZa.Response;
namespace DorteZa
{
    public class V2_Create_publish_taskResponse : ShopeeResponse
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
        [JsonProperty("response")]
        public V2_create_publish_taskResponse_response Response { get; set; }
    }

    public class V2_create_publish_taskResponse_response
    {
        [JsonProperty("publish_task_id")]
        public string publish_task_id { get; set; }

    }
}
