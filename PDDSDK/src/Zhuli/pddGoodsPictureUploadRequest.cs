using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.image.upload：上传商品图片
    /// </summary>
    public class pddGoodsPictureUploadRequest : BasePDDRequest<pddGoodsPictureUploadResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.image.upload";
        }
    }
}
