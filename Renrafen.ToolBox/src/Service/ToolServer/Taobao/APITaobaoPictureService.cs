/*
 * Uploads pictures and reads picture categories for a shop. Each method gets a client from
 * DefaultTopClientExtendFactory and returns ExecuteWithRetry's response unchanged.
 */
using Renrafen.ToolBox.Common;

using Top.Api;
using Renrafen.ToolBox.IService.ToolServer.Taobao;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    class APITaobaoPictureService : IAPITaobaoPictureService, IServiceBase
    {
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.PictureUploadResponse UploadPicture(Top.Api.Request.PictureUploadRequest request, int shopId)
        {
            // Sets needImg by name for the upload, as the item image uploads do. The positional
            // flags stay at the factory's defaults.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId, needImg: true);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 获取图片空间图片分类
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId)
        {
            // Reading categories does not set needImg, so the plain shop client is used.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
    }
}
