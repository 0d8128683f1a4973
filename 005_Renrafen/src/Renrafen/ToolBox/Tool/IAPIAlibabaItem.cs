using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 阿里巴巴商品接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPIAlibabaItem
    {
        Alibaba.Api.Response.OfferGetPublishOfferListResponse PublishOfferListGet(Alibaba.Api.Request.OfferGetPublishOfferListRequest request, int shopId);
        Alibaba.Api.Response.OfferGetAllOfferListResponse AllOfferListGet(Alibaba.Api.Request.OfferGetAllOfferListRequest request, int shopId);
        Alibaba.Api.Response.OfferGetResponse OfferGet(Alibaba.Api.Request.OfferGetRequest request, int shopId);
        Alibaba.Api.Response.ProductAttributesGetResponse ProductAttributesGet(Alibaba.Api.Request.ProductAttributesGetRequest request, int shopId);
        Alibaba.Api.Response.OfferModifyStockResponse OfferModifyStock(Alibaba.Api.Request.OfferModifyStockRequest request, int shopId);
        Alibaba.Api.Response.OfferModifyIncrementResponse OfferModifyIncrement(Alibaba.Api.Request.OfferModifyIncrementRequest request, int shopId);
        Alibaba.Api.Response.OfferModifyResponse OfferModify(Alibaba.Api.Request.OfferModifyRequest request, int shopId);
        Alibaba.Api.Response.OfferNewResponse OfferNew(Alibaba.Api.Request.OfferNewRequest request, int shopId);
        Alibaba.Api.Response.OffersModifyResponse OffersModify(Alibaba.Api.Request.OffersModifyRequest request, int shopId);
        Alibaba.Api.Response.OfferDeleteResponse OfferDelete(Alibaba.Api.Request.OfferDeleteRequest request, int shopId);
        CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId);
        IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId);
        IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId);
        IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId);
        Alibaba.Api.Response.DeliveryTemplateListResponse DeliveryTemplateList(Alibaba.Api.Request.DeliveryTemplateListRequest request, int shopId);
    }
}
