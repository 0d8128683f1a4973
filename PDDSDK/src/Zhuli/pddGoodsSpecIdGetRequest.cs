using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.spec.id.get：自定义规格值的规格ID
    /// </summary>
    public class pddGoodsSpecIdGetRequest : BasePDDRequest<pddGoodsSpecIdGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.spec.id.get";
        }
    }
}
