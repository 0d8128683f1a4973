using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.edit.goods.commit：提交商品编辑
    /// </summary>
    public class GoodsEditGoodsCommitRequest : BasePDDRequest<GoodsEditGoodsCommitResponse>
    {
        /// <summary>
        /// Adds no business parameters, so only the common ones are signed and sent.
        /// </summary>
        public override string GetApiName()
        {
            return "pdd.goods.edit.goods.commit";
        }
    }
}
