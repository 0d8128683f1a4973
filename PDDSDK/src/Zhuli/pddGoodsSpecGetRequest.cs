using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.spec.get：类目的规格
    /// </summary>
    public class pddGoodsSpecGetRequest : BasePDDRequest<pddGoodsSpecGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.spec.get";
        }
    }
}
