/*
 * Describes the request for the result of a global product publish task, identified by
 * publish_task_id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_publish_task_resultRequest : Request.IShopeeRequest<V2_Get_publish_task_resultResponse>
    {
        public string publish_task_id { get; set; }
        public string GetApiName()
        {
            return "/api/v2/global_product/get_publish_task_result";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // publish_task_id is added as set, so a null id is passed through as null.
            return new ShopeeDictionary()
            {
            {"publish_task_id",publish_task_id},
            };
        }
    }
}
