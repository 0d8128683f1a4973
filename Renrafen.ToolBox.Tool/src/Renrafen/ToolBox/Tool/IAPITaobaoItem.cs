/*
 * Declares the item calls reached through IAPITaobao.Item. They cover putting items on or off
 * sale, adding, updating and deleting them, uploading or deleting main and property images,
 * deleting SKUs, reading inventory, on-sale and seller item lists, and the Tmall schema calls.
 * Each member pairs a Top SDK request with an int shopId and returns the response named after that
 * request; Update alone takes two extra booleans.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoItem（宿主实现：APITaobaoItem）
    /// </summary>
    public interface IAPITaobaoItem
    {
        /// <summary>
        /// Listing and Delisting put an existing item on sale or take it off sale; neither creates
        /// nor deletes the item.
        /// </summary>
        Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest request, int shopId);
        Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest request, int shopId);
        Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest request, int shopId);
        Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest request, int shopId);
        /// <summary>
        /// needR2Right and needW2Right have no declared defaults, so every caller must choose both
        /// values explicitly.
        /// </summary>
        Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest request, int shopId,bool needR2Right, bool needW2Right);
        Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest request, int shopId);
        Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest request, int shopId);
        Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest request, int shopId);
        Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest request, int shopId);
        /// <summary>
        /// Inventory items and on-sale items come from separate calls, so walking every item of a
        /// shop needs both lists.
        /// </summary>
        Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest request, int shopId);
        Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest request, int shopId);
        Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest request, int shopId);
        /// <summary>
        /// The Tmall schema calls work in pairs. A *SchemaGet call fetches the field schema for an
        /// add, match or update, and the matching Schema* call then submits values filled against
        /// that schema, so the get must come first.
        /// </summary>
        Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int shopId);
        Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int shopId);
        Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int shopId);
        Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int shopId);
        Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int shopId);
        /// <summary>
        /// Incremental update follows the same order: fetch the incremental schema first, then send
        /// only the fields being changed.
        /// </summary>
        Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int shopId);
        /// <summary>
        /// These short type names resolve through the using directives to the same Top.Api types
        /// that the fully qualified members above use.
        /// </summary>
        ItemSellerGetResponse ItemSellerGet(ItemSellerGetRequest request, int shopId);
        ItemsSellerListGetResponse ItemSellerListGet(ItemsSellerListGetRequest request, int shopId);
    }
}
