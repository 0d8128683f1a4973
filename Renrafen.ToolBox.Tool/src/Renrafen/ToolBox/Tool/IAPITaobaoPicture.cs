/*
 * Declares the picture calls reached through IAPITaobao.Picture: uploading a picture and reading
 * picture categories, each with a Top SDK request and a shop id.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoPicture（宿主实现：APITaobaoPicture）
    /// </summary>
    public interface IAPITaobaoPicture
    {
        PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopId);
        Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId);
    }
}
