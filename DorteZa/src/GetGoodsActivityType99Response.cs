/*
 * Newtonsoft.Json fills this activity reply from JSON: the server time, the activity's name and
 * ID, and its list of items, each bound to the key its attribute names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace DorteZa
{
    public class GetGoodsActivityType99Response
    {
        /// <summary>
        /// With no attribute, Json.NET matches this by the property name Body.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 服务器时间毫秒时间戳
        /// </summary>
        [JsonProperty("server_time")]
        public long server_time { get; set; }
        /// <summary>
        /// list
        /// </summary>
        [JsonProperty("list")]
        public List<GetGoodsActivityType99_ListItem> list { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }
        /// <summary>
        /// 活动ID
        /// </summary>
        [JsonProperty("rec_subject_id")]
        public int rec_subject_id { get; set; }
    }
}
