/*
 * Passes picture uploads and picture-category lookups for IAPITaobaoPicture to an injected
 * IAPITaobaoPictureService. Each Top.Api response is returned exactly as the service gives it.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoPicture : IAPITaobaoPicture
    {
        private IAPITaobaoPictureService _aPITaobaoPictureService = null;

        public APITaobaoPicture(IAPITaobaoPictureService aPITaobaoPictureService)
        {
            _aPITaobaoPictureService = aPITaobaoPictureService;
        }

        /// <summary>
        /// The shopId travels with the request unchanged, and exceptions from the service are not
        /// caught here.
        /// </summary>
        public PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopId)
        {
            return _aPITaobaoPictureService.UploadPicture(request,shopId);
        }

        public Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId)
        {
            return _aPITaobaoPictureService.GetPictureCategory(request, shopId);
        }

    }
}
