using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.add：新增商品
    /// </summary>
    public class pddGoodsAddRequest : BasePDDRequest<pddGoodsAddResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.add";
        }
    }
}
