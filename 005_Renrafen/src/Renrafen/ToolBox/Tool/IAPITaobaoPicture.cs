using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 淘宝图片空间接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPITaobaoPicture
    {
        PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopId);
        Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId);
    }
}
