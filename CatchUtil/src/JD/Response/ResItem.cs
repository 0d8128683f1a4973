/*
 * Maps the named top-level JSON object of a JD response onto Info.
 */
using Newtonsoft.Json;

namespace CatchUtil.JD.Response
{
    public class ResItem
    {
        [JsonProperty("jingdong_new_ware_baseproduct_get_responce")]
        public JDGetResponse Info { get; set; }
    }
}
