/*
 * Maps the waybill query-by-code reply; the inner type declares no members, so Json.NET keeps none
 * of its content.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{
    public class PddWaybillQueryByWaybillcodeResponse : PDDResponse
    {
        [JsonProperty("pdd_waybill_query_by_waybillcode_response")]
        public pdd_waybill_query_by_waybillcode_response Response { get; set; }
    }

    public class pdd_waybill_query_by_waybillcode_response
    {
    }
}
