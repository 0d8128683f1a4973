/*
 * Wraps two Top.Api picture calls, upload and picture category read; each takes the SDK request
 * plus a shop id and returns the SDK response.
 */
namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoPictureService.
    /// </summary>
    internal interface IAPITaobaoPictureService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.PictureUploadResponse UploadPicture(Top.Api.Request.PictureUploadRequest request, int shopId);
        Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId);
    }
}
