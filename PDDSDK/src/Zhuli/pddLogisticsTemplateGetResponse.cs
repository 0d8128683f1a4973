using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK.Response;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// pdd.goods.logistics.template.get 的响应
    /// </summary>
    public class pddLogisticsTemplateGetResponse : PDDResponse
    {
        [JsonProperty("goods_logistics_template_get_response")]
        public CostTemplateListResult UploadResult { get; set; }
    }

    /// <summary>
    /// 运费模板列表
    /// </summary>
    public class CostTemplateListResult
    {
        [JsonProperty("logistics_template_list")]
        public List<CostTemplate> costTemplateList { get; set; }
    }

    /// <summary>
    /// 一个运费模板
    /// </summary>
    public class CostTemplate
    {
        [JsonProperty("template_id")]
        public string costTemplateId { get; set; }

        [JsonProperty("template_name")]
        public string costTemplateName { get; set; }

        [JsonProperty("cost_type")]
        public string costType { get; set; }
    }
}
