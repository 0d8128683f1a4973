using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.detail.get：商品详情
    /// </summary>
    public class pddGoodsDetailGetRequest : BasePDDRequest<pddGoodsDetailGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.detail.get";
        }
    }
}
