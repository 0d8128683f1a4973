using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.mall.template.get：店铺的商品模板
    /// </summary>
    public class pddGoodsMallTemplateGetRequest : BasePDDRequest<pddGoodsMallTemplateGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.mall.template.get";
        }
    }
}
