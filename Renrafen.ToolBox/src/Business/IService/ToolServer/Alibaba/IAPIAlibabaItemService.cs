/*
 * Declares the Alibaba offer calls for a local shop. They cover listing published or all offers,
 * reading one offer and its product attributes, creating, modifying and deleting offers, own
 * categories, image-bank albums and upload, and delivery templates. Every member takes an
 * Alibaba.Api request and an int shopId. Inside ToolServer.Alibaba, a bare Alibaba.Api would first
 * be looked up as ToolServer.Alibaba.Api, so the fully qualified types need global::.
 */
using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Business.IService.ToolServer.Alibaba
{
    /// <summary>
    /// Implemented by APIAlibabaItemService.
    /// </summary>
    internal interface IAPIAlibabaItemService : Renrafen.ToolBox.Common.IServiceBase
    {
        global::Alibaba.Api.Response.OfferGetPublishOfferListResponse PublishOfferListGet(global::Alibaba.Api.Request.OfferGetPublishOfferListRequest request, int shopId);
        global::Alibaba.Api.Response.OfferGetAllOfferListResponse AllOfferListGet(global::Alibaba.Api.Request.OfferGetAllOfferListRequest request, int shopId);
        global::Alibaba.Api.Response.OfferGetResponse OfferGet(global::Alibaba.Api.Request.OfferGetRequest request, int shopId);
        global::Alibaba.Api.Response.ProductAttributesGetResponse ProductAttributesGet(global::Alibaba.Api.Request.ProductAttributesGetRequest request, int shopId);
        /// <summary>
        /// Modification comes in four sizes, each with its own request type: stock only, increment,
        /// one whole offer, or several offers at once with OffersModify.
        /// </summary>
        global::Alibaba.Api.Response.OfferModifyStockResponse OfferModifyStock(global::Alibaba.Api.Request.OfferModifyStockRequest request, int shopId);
        global::Alibaba.Api.Response.OfferModifyIncrementResponse OfferModifyIncrement(global::Alibaba.Api.Request.OfferModifyIncrementRequest request, int shopId);
        global::Alibaba.Api.Response.OfferModifyResponse OfferModify(global::Alibaba.Api.Request.OfferModifyRequest request, int shopId);
        global::Alibaba.Api.Response.OfferNewResponse OfferNew(global::Alibaba.Api.Request.OfferNewRequest request, int shopId);
        global::Alibaba.Api.Response.OffersModifyResponse OffersModify(global::Alibaba.Api.Request.OffersModifyRequest request, int shopId);
        global::Alibaba.Api.Response.OfferDeleteResponse OfferDelete(global::Alibaba.Api.Request.OfferDeleteRequest request, int shopId);
        /// <summary>
        /// These short names resolve through the using directives, which sit outside the namespace
        /// and so are not affected by the Alibaba name clash.
        /// </summary>
        CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId);
        IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId);
        IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId);
        IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId);
        global::Alibaba.Api.Response.DeliveryTemplateListResponse DeliveryTemplateList(global::Alibaba.Api.Request.DeliveryTemplateListRequest request, int shopId);
    }
}
