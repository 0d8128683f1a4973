/*
 * Maps the pdd_waybill_update_response key of a waybill-update reply onto a class that declares no
 * fields. A non-null Response shows only that the key was present.
 */
using PDDSDK.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PDDSDK.Util;

namespace PDDSDK.Response.dzmd
{
    public class pdd_waybill_update_response
    {
    }

    /// <summary>
    /// TOP API: pdd.waybill.update response.
    /// </summary>
    public class PddWaybillUpdateResponse : PDDResponse
    {
        private pdd_waybill_update_response response;

        [JsonProperty("pdd_waybill_update_response")]
        public pdd_waybill_update_response Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }
}
