using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Taobao
{
    /// <summary>
    /// 天猫商品尺码映射接口，按网店转给尺码映射 service
    /// </summary>
    class APITmallItemSizeMapping : IAPITmallItemSizeMapping
    {
        private IAPITmallItemSizeMappingService _aPITmallItemSizeMappingService = null;

        public APITmallItemSizeMapping(IAPITmallItemSizeMappingService service)
        {
            // Every call goes straight to this service with the caller's shopId.
            _aPITmallItemSizeMappingService = service;
        }

        public TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request, int shopId)
        {
            return _aPITmallItemSizeMappingService.TmallItemSizemappingTemplatesList(request, shopId);
        }

        public TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request, int shopId)
        {
            return _aPITmallItemSizeMappingService.TmallItemSizemappingTemplateGet(request, shopId);
        }

        /// <summary>
        /// Delete, update and create change the shop's templates through the service. The list and
        /// get calls only read them.
        /// </summary>
        public TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request, int shopId)
        {
            return _aPITmallItemSizeMappingService.TmallItemSizemappingTemplateDelete(request, shopId);
        }

        public TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request, int shopId)
        {
            return _aPITmallItemSizeMappingService.TmallItemSizemappingTemplateUpdate(request, shopId);
        }

        public TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request, int shopId)
        {
            return _aPITmallItemSizeMappingService.TmallItemSizemappingTemplateCreate(request, shopId);
        }
    }
}
