using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.logistics.template.get：店铺运费模板（分页）
    /// </summary>
    public class pddLogisticsTemplateGetRequest : BasePDDRequest<pddLogisticsTemplateGetResponse>
    {
        public int page { get; set; }

        public int page_size { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.logistics.template.get";
        }

        protected override void AddBusinessParams(PDDDictionary parameters)
        {
            parameters.Add("page", page.ToString());
            parameters.Add("page_size", page_size.ToString());
        }
    }
}
