using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.list.get：店铺的商品列表
    /// </summary>
    public class GetGoodsRequest : BasePDDRequest<GetGoodsResponse>
    {
        /// <summary>
        /// Adds no business parameters, so only the common ones are signed and sent.
        /// </summary>
        public override string GetApiName()
        {
            return "pdd.goods.list.get";
        }
    }
}
