using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Alibaba
{
    /// <summary>
    /// 阿里巴巴商品接口，按网店转给商品 service
    /// </summary>
    class APIAlibabaItem : IAPIAlibabaItem
    {
        private IAPIAlibabaItemService _aPIAlibabaItemService = null;

        /// <summary>
        /// Every call goes straight to this service with the caller's request and shopId. There are
        /// no checks or retries here, so results and exceptions are the service's own.
        /// </summary>
        public APIAlibabaItem(IAPIAlibabaItemService service)
        {
            _aPIAlibabaItemService = service;
        }

        /// <summary>
        /// global:: is needed because this namespace ends in Alibaba. Without it, a bare
        /// Alibaba.Api would be looked up inside
        /// Renrafen.ToolBox.Business.Presenter.ToolServer.Alibaba and fail to resolve.
        /// </summary>
        public global::Alibaba.Api.Response.OfferGetPublishOfferListResponse PublishOfferListGet(global::Alibaba.Api.Request.OfferGetPublishOfferListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.PublishOfferListGet(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferGetAllOfferListResponse AllOfferListGet(global::Alibaba.Api.Request.OfferGetAllOfferListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.AllOfferListGet(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferGetResponse OfferGet(global::Alibaba.Api.Request.OfferGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferGet(request, shopId);
        }

        public global::Alibaba.Api.Response.ProductAttributesGetResponse ProductAttributesGet(global::Alibaba.Api.Request.ProductAttributesGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.ProductAttributesGet(request, shopId);
        }

        /// <summary>
        /// OfferModifyStock, OfferModifyIncrement, OfferModify and OffersModify each have their own
        /// request type. Pick the method by the request type the caller builds.
        /// </summary>
        public global::Alibaba.Api.Response.OfferModifyStockResponse OfferModifyStock(global::Alibaba.Api.Request.OfferModifyStockRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModifyStock(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferModifyIncrementResponse OfferModifyIncrement(global::Alibaba.Api.Request.OfferModifyIncrementRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModifyIncrement(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferModifyResponse OfferModify(global::Alibaba.Api.Request.OfferModifyRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModify(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferNewResponse OfferNew(global::Alibaba.Api.Request.OfferNewRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferNew(request, shopId);
        }

        public global::Alibaba.Api.Response.OffersModifyResponse OffersModify(global::Alibaba.Api.Request.OffersModifyRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OffersModify(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferDeleteResponse OfferDelete(global::Alibaba.Api.Request.OfferDeleteRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferDelete(request, shopId);
        }

        /// <summary>
        /// These short names come from the using directives at the top of the file, which resolve
        /// from the global namespace, so they need no global:: prefix.
        /// </summary>
        public CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId)
        {
            return _aPIAlibabaItemService.CategoryGetSelfCatlist(request, shopId);
        }

        public IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankAlbumList(request, shopId);
        }

        public IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankAlbumGet(request, shopId);
        }

        public IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankImageUpload(request, shopId);
        }

        public global::Alibaba.Api.Response.DeliveryTemplateListResponse DeliveryTemplateList(global::Alibaba.Api.Request.DeliveryTemplateListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.DeliveryTemplateList(request, shopId);
        }
    }
}
