using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.relation.add：新增商品关联
    /// </summary>
    public class GoodsRelationAddRequest : BasePDDRequest<GoodsRelationAddResponse>
    {
        /// <summary>
        /// Adds no business parameters, so only the common ones are signed and sent.
        /// </summary>
        public override string GetApiName()
        {
            return "pdd.goods.relation.add";
        }
    }
}
