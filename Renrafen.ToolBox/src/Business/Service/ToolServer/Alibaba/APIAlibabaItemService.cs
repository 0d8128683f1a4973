/*
 * Runs the offer, category, image-bank and delivery-template calls of the Alibaba API for one
 * shop. Each method takes a prepared request object and a shop id. It gets that shop's
 * DefaultAlibabaClientExtend from DefaultAlibabaClientFactory, runs the request through
 * ExecuteWithRetry and returns the typed response unchanged. No method inspects the response or
 * catches exceptions, so error flags and thrown errors reach the caller as they are. The methods
 * share no state and can be called in any order.
 */
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// Implements IAPIAlibabaItemService. The methods differ only in the request and response types
    /// and in which GetClient overload they use.
    /// </summary>
    class APIAlibabaItemService:IAPIAlibabaItemService
    {
        #region IAPIAlibabaItemService 成员

        /// <summary>
        /// Returns the published offer list. The caller must check the response's IsError and
        /// Status, because nothing here does.
        /// </summary>
        public global::Alibaba.Api.Response.OfferGetPublishOfferListResponse PublishOfferListGet(global::Alibaba.Api.Request.OfferGetPublishOfferListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferGetPublishOfferListResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Same path as PublishOfferListGet. Only the request type differs.
        /// </summary>
        public global::Alibaba.Api.Response.OfferGetAllOfferListResponse AllOfferListGet(global::Alibaba.Api.Request.OfferGetAllOfferListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferGetAllOfferListResponse response = client.ExecuteWithRetry(request);

            return response;
        }


        /// <summary>
        /// Reads a single offer through the shop's client. A failed call comes back as a response
        /// with its error fields set, not as null from this method.
        /// </summary>
        public global::Alibaba.Api.Response.OfferGetResponse OfferGet(global::Alibaba.Api.Request.OfferGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public global::Alibaba.Api.Response.ProductAttributesGetResponse ProductAttributesGet(global::Alibaba.Api.Request.ProductAttributesGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            ProductAttributesGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Stock changes use the one-argument GetClient, like the read calls.
        /// </summary>
        public global::Alibaba.Api.Response.OfferModifyStockResponse OfferModifyStock(global::Alibaba.Api.Request.OfferModifyStockRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferModifyStockResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public global::Alibaba.Api.Response.OfferModifyIncrementResponse OfferModifyIncrement(global::Alibaba.Api.Request.OfferModifyIncrementRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferModifyIncrementResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public global::Alibaba.Api.Response.OfferModifyResponse OfferModify(global::Alibaba.Api.Request.OfferModifyRequest request, int shopId)
        {
            // Passes false to GetClient, as OfferNew and IbankImageUpload do. The other calls here
            // use the one-argument form, so changing that flag affects only these three methods.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId,false);

            OfferModifyResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public global::Alibaba.Api.Response.OfferNewResponse OfferNew(global::Alibaba.Api.Request.OfferNewRequest request, int shopId)
        {
            // Offer creation asks the factory with false, the same way OfferModify does.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId, false);

            OfferNewResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Batch modification uses the one-argument GetClient, while single-offer OfferModify
        /// passes false. The two therefore do not get a client configured the same way.
        /// </summary>
        public global::Alibaba.Api.Response.OffersModifyResponse OffersModify(global::Alibaba.Api.Request.OffersModifyRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OffersModifyResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public global::Alibaba.Api.Response.OfferDeleteResponse OfferDelete(global::Alibaba.Api.Request.OfferDeleteRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OfferDeleteResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Lists the shop's own categories through the same get-execute-return sequence.
        /// </summary>
        public CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            CategoryGetSelfCatlistResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            IbankAlbumListResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        public IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            IbankAlbumGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }


        public IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId)
        {
            // Image upload is the third call that passes false to the factory.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId, false);

            IbankImageUploadResponse response = client.ExecuteWithRetry(request);

            return response;
        }


        /// <summary>
        /// Returns the delivery template list. Like every method here, it passes the shop id
        /// through without validating it.
        /// </summary>
        public global::Alibaba.Api.Response.DeliveryTemplateListResponse DeliveryTemplateList(global::Alibaba.Api.Request.DeliveryTemplateListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            DeliveryTemplateListResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        #endregion

     
    }
}
