/*
 * Routes the item, image, SKU, inventory and Tmall schema calls of IAPITaobaoItem to an injected
 * IAPITaobaoItemService. Each public method receives a Top.Api request and a shopId, hands both to
 * the service method of the same name and returns its response object unchanged. Nothing is
 * cached, validated or retried here. The only state is the service reference fixed by the
 * constructor, so the methods share nothing with one another and any call order works. Update is
 * the one method with extra arguments: two flags it relays in the order received.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoItem : IAPITaobaoItem
    {

        /// <summary>
        /// Read by every method; it is set in the constructor and never replaced.
        /// </summary>
        private IAPITaobaoItemService _aPITaobaoItemService = null;

        /// <summary>
        /// There is no null check, so passing null only surfaces as a NullReferenceException on the
        /// first method call.
        /// </summary>
        public APITaobaoItem(IAPITaobaoItemService aPITaobaoItemService)
        {
            _aPITaobaoItemService = aPITaobaoItemService;
        }

        /// <summary>
        /// Exceptions from the service are not caught, so they reach the caller as thrown; the same
        /// holds for every method below.
        /// </summary>
        public Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest request, int shopId)
        {
            return _aPITaobaoItemService.Listing(request, shopId);
        }

        public Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest request, int shopId)
        {
            return _aPITaobaoItemService.Delisting(request, shopId);
        }

        public Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest request, int shopId)
        {
            return _aPITaobaoItemService.Delete(request, shopId);
        }

        /// <summary>
        /// The response is returned without checking for an API error, so the caller decides
        /// whether the item was actually added.
        /// </summary>
        public Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest request, int shopId)
        {
            return _aPITaobaoItemService.Add(request, shopId);
        }

        /// <summary>
        /// needR2Right and needW2Right are passed through in the same positions. Because both are
        /// plain bools, the compiler would not catch them being swapped at a call site.
        /// </summary>
        public Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest request, int shopId,bool needR2Right, bool needW2Right)
        {
            return _aPITaobaoItemService.Update(request, shopId,needR2Right,needW2Right);
        }

        /// <summary>
        /// Uploading and deleting item images, and the property-image pair below, go to four
        /// separate service methods; each request type maps to exactly one of them.
        /// </summary>
        public Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest request, int shopId)
        {
            return _aPITaobaoItemService.UploadImg(request, shopId);
        }

        public Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest request, int shopId)
        {
            return _aPITaobaoItemService.DeleteImg(request, shopId);
        }

        public Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest request, int shopId)
        {
            return _aPITaobaoItemService.DeletePropImg(request, shopId);
        }

        public Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest request, int shopId)
        {
            return _aPITaobaoItemService.UploadPropImg(request, shopId);
        }

        /// <summary>
        /// Inventory and on-sale listings are two separate calls that each return a single
        /// response; combining their results is left to the caller.
        /// </summary>
        public Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.GetInventoryItemList(request, shopId);
        }

        public Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.GetOnsaleItemList(request, shopId);
        }

        public Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest request, int shopId)
        {
            return _aPITaobaoItemService.DeleteItemSku(request, shopId);
        }

        /// <summary>
        /// Each Tmall schema method from here on forwards one request type to the service method of
        /// the same name. The class does not chain a schema fetch to its later submit, so a caller
        /// that needs both issues them in sequence itself.
        /// </summary>
        public Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemSchemaAdd(request, shopId);
        }

        public Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemAddSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductAddSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductMatchSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductSchemaMatch(request, shopId);
        }

        public Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductSchemaAdd(request, shopId);
        }

        public Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductUpdateSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductSchemaUpdate(request, shopId);
        }

        public Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemSchemaUpdate(request, shopId);
        }

        public Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemUpdateSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallProductSchemaGet(request, shopId);
        }

        /// <summary>
        /// The incremental-update schema fetch and the incremental update itself are separate calls
        /// with no state carried between them here.
        /// </summary>
        public Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemIncrementUpdateSchemaGet(request, shopId);
        }

        public Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int shopId)
        {
            return _aPITaobaoItemService.TmallItemSchemaIncrementUpdate(request, shopId);
        }



        /// <summary>
        /// These two methods use short type names resolved through the using directives; they
        /// forward exactly as the methods above do.
        /// </summary>
        public ItemSellerGetResponse ItemSellerGet(ItemSellerGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.ItemSellerGet(request, shopId);
        }

        /// <summary>
        /// The method is named ItemSellerListGet while its request type is ItemsSellerListGet; it
        /// forwards to the service method named ItemSellerListGet.
        /// </summary>
        public ItemsSellerListGetResponse ItemSellerListGet(ItemsSellerListGetRequest request, int shopId)
        {
            return _aPITaobaoItemService.ItemSellerListGet(request, shopId);
        }
    }
}
