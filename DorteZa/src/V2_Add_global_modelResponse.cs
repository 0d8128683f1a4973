/*
 * Models the add_global_model reply: beside error, message, warning and request_id, the response
 * wrapper lists each created global model with its id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品添加款式返回
    /// </summary>
    public class V2_Add_global_modelResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("response")]
        public V2_Add_global_modelResponse_Response Response { get; set; }
    }

    public class V2_Add_global_modelResponse_Response
    {
        [JsonProperty("global_model")]
        public List<V2_Add_global_model_Global_model> Global_model { get; set; }
    }

    public class V2_Add_global_model_Global_model
    {
        [JsonProperty("global_model_id")]
        public long Global_model_id { get; set; }

        /// <summary>
        /// Tier_index binds as a list of ints, null when the key is missing and empty when the JSON
        /// array is empty.
        /// </summary>
        [JsonProperty("tier_index")]
        public List<int> Tier_index { get; set; }
    }
}
