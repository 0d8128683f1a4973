/*
 * Exposes item, category, logistics, image, shop and discount operations by forwarding each
 * request to the single IAPIShopeeItemService injected at construction and returning its response
 * unchanged. No method transforms request or response. The only local logic is a guard on methods
 * whose names start with V2_ or V21_: they return null without calling the service when shopId is
 * 0. The unprefixed methods have no guard and pass any shopId through. Most of them come in pairs,
 * where the longer overload adds a site string and an allStation flag.
 */
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.Shopee;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Shopee
{
    class APIShopeeItem : IAPIShopeeItem
    {
        /// <summary>
        /// The only dependency and the only shared state; assigned in the constructor, read by
        /// every method and never reassigned, so all calls from one instance reach the same service
        /// object.
        /// </summary>
        private IAPIShopeeItemService _service = null;

        /// <summary>
        /// Stores the argument as given without checking it; a null service surfaces as a
        /// NullReferenceException on the first call that dereferences it, which excludes guarded
        /// V2_/V21_ calls with shopId 0 because they return before touching it.
        /// </summary>
        public APIShopeeItem(IAPIShopeeItemService aPIShopeeItemService)
        {
            _service = aPIShopeeItemService;
        }

        /// <summary>
        /// Two-argument category lookup: request and shopId are handed over as is, with no check on
        /// shopId, so a shopId of 0 reaches the service, unlike in the V2_ and V21_ methods further
        /// down.
        /// </summary>
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId)
        {
            return _service.GetCategories(request, shopId);
        }

        /// <summary>
        /// Same pass-through shape as GetCategories; the result is exactly what the service
        /// returns.
        /// </summary>
        public GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId)
        {
            return _service.GetAttributes(request, shopId);
        }

        /// <summary>
        /// Forwards the logistics request for one shop with no local validation of request or
        /// shopId.
        /// </summary>
        public GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId)
        {
            return _service.GetLogistics(request, shopId);
        }

        /// <summary>
        /// Adding returns ItemAdd2Response rather than a type named after the request, and both
        /// ItemAdd overloads share that response type.
        /// </summary>
        public ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId)
        {
            return _service.ItemAdd(request, shopId);
        }

        /// <summary>
        /// Four-argument overload: site and allStation go to the matching service overload
        /// unchanged, so the service alone decides what they select; this class never reads them.
        /// </summary>
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetCategories(request, shopId, site,allStation );
        }

        /// <summary>
        /// The two-argument GetAttributes plus site and allStation, forwarded in the order they
        /// arrive.
        /// </summary>
        public GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetAttributes(request, shopId, site, allStation);
        }

        /// <summary>
        /// Like the other four-argument overloads, passes site on even if it is null or empty; no
        /// default is substituted here.
        /// </summary>
        public GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetLogistics(request, shopId, site, allStation);
        }

        /// <summary>
        /// Returns ItemAdd2Response like the shorter ItemAdd; the two differ only in the extra site
        /// and allStation arguments sent to the service.
        /// </summary>
        public ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId, string site, bool allStation)
        {
            return _service.ItemAdd(request, shopId, site, allStation);
        }

        /// <summary>
        /// Takes a GetCategoriesByCountryRequest but returns the same GetCategoriesResponse type as
        /// GetCategories, so both lookups hand back one response shape.
        /// </summary>
        public GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId)
        {
            return _service.GetCategoriesByCountry(request, shopId );
        }

        /// <summary>
        /// Site-aware form of the by-country lookup; arguments are forwarded in order.
        /// </summary>
        public GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetCategoriesByCountry(request, shopId, site, allStation);
        }
        /// <summary>
        /// The request type is GetItemsListRequest while the response is GetItemListResponse; both
        /// overloads use this pair.
        /// </summary>
        public GetItemListResponse GetItemList(GetItemsListRequest request, int shopId)
        {
            return _service.GetItemList(request, shopId);
        }

        public GetItemListResponse GetItemList(GetItemsListRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetItemList(request, shopId, site, allStation);
        }

        /// <summary>
        /// Deletion is forwarded directly with no confirmation or shopId check at this layer, so a
        /// call with shopId 0 still reaches the service.
        /// </summary>
        public DelItemResponse DelItem(DelItemRequest request, int shopId)
        {
            return _service.DelItem(request, shopId);
        }

        public DelItemResponse DelItem(DelItemRequest request, int shopId, string site, bool allStation)
        {
            return _service.DelItem(request, shopId, site, allStation);
        }

        /// <summary>
        /// Older tier-variation setup; V21_Init_tier_variation below is a separate call with its
        /// own request and response types and with the shopId 0 guard.
        /// </summary>
        public InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId)
        {
            return _service.InitTierVariation(request, shopId);
        }

        public InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId, string site, bool allStation)
        {
            return _service.InitTierVariation(request, shopId, site, allStation);
        }

        /// <summary>
        /// Two-argument image upload; it is separate from AddItemImg and InsertItemImg, which have
        /// their own request types.
        /// </summary>
        public ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId)
        {
            return _service.ImageUpload(request, shopId);
        }

        public ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId, string site, bool allStation)
        {
            return _service.ImageUpload(request, shopId, site, allStation);
        }

        /// <summary>
        /// AddItemImg and InsertItemImg below share the same two overload shapes, and none of the
        /// four touches the request before forwarding it.
        /// </summary>
        public AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId)
        {
            return _service.AddItemImg(request, shopId);
        }

        public AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId, string site, bool allStation)
        {
            return _service.AddItemImg(request, shopId, site,allStation);
        }

        public InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId)
        {
            return _service.InsertItemImg(request, shopId );
        }

        public InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId, string site, bool allStation)
        {
            return _service.InsertItemImg(request, shopId, site,allStation );
        }

        /// <summary>
        /// Unlisting through the unguarded path; the guarded V21_Unlist_item further down returns
        /// null for shopId 0 instead.
        /// </summary>
        public ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId)
        {
            return _service.ItemUnList(request, shopId );
        }

        public ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId, string site, bool allStation)
        {
            return _service.ItemUnList(request, shopId, site,allStation );
        }

        /// <summary>
        /// Shop info has this unguarded pair and a guarded V2_Get_shop_info below; only the latter
        /// short-circuits on shopId 0.
        /// </summary>
        public GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId)
        {
            return _service.GetShopInfo(request, shopId );
        }

        public GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId, string site, bool allStation)
        {
            return _service.GetShopInfo(request, shopId, site, allStation);
        }

        /// <summary>
        /// Updating has no site/allStation overload and returns ItemAdd3Response, a different type
        /// from the ItemAdd2Response returned when adding.
        /// </summary>
        public ItemAdd3Response UpdateItem(UpdateItemRequest request, int shopId)
        {
            return _service.UpdateItem(request, shopId );
        }

        /// <summary>
        /// The discount methods from here to GetDiscountsList take only request and shopId; they
        /// have no site overloads and no shopId guard.
        /// </summary>
        public AddDiscountItemResponse AddDiscountItem(AddDiscountItemRequest request, int shopId)
        {
            return _service.AddDiscountItem(request, shopId);
        }

        public AddDiscountResponse AddDiscount(AddDiscountRequest request, int shopId)
        {
            return _service.AddDiscount(request, shopId );
        }

        public DeleteDiscountItemResponse DeleteDiscountItem(DeleteDiscountItemRequest request, int shopId)
        {
            return _service.DeleteDiscountItem(request, shopId);
        }

        public DeleteDiscountResponse DeleteDiscount(DeleteDiscountRequest request, int shopId)
        {
            return _service.DeleteDiscount(request, shopId);
        }

        /// <summary>
        /// Read-only discount lookups use the same direct forwarding as the discount methods that
        /// change data.
        /// </summary>
        public GetDiscountDetailResponse GetDiscountDetail(GetDiscountDetailRequest request, int shopId)
        {
            return _service.GetDiscountDetail(request, shopId);
        }

        public GetDiscountsListResponse GetDiscountsList(GetDiscountsListRequest request, int shopId)
        {
            return _service.GetDiscountsList(request, shopId);
        }

        /// <summary>
        /// First of the guarded calls. Example: V2_Get_shop_info(req, 0) yields null and the
        /// service is never called, while V2_Get_shop_info(req, 5) returns the service's response
        /// for shop 5. Callers must null-check the result before reading it.
        /// </summary>
        public V2_Get_shop_infoResponse V2_Get_shop_info(V2_Get_shop_infoRequest request, int shopId)
        {
            // Only exactly 0 is rejected: negative ids pass through to the service. The request
            // itself is never checked, so a null request is forwarded whenever shopId is non-zero.
            if (shopId == 0)
                return null;
            return _service.V2_Get_shop_info(request, shopId);
        }

        /// <summary>
        /// Same guard. If the service itself can return null, a caller cannot tell that case from
        /// shopId 0 by the return value alone.
        /// </summary>
        public V2_Get_channel_listResponse V2_Get_channel_list(V2_Get_channel_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_channel_list(request, shopId);
        }

        /// <summary>
        /// The video upload methods (cancel, complete, result, init and part) each apply the guard
        /// on their own; with shopId 0 every one of them returns null and none reaches the service.
        /// </summary>
        public V2_Cancel_video_uploadResponse V2_Cancel_video_upload(V2_Cancel_video_uploadRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Cancel_video_upload(request, shopId);
        }

        public V2_Complete_video_uploadResponse V2_Complete_video_upload(V2_Complete_video_uploadRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Complete_video_upload(request, shopId);
        }

        public V2_Get_video_upload_resultResponse V2_Get_video_upload_result(V2_Get_video_upload_resultRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_video_upload_result(request, shopId);
        }

        public V2_Init_video_uploadResponse V2_Init_video_upload(V2_Init_video_uploadRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Init_video_upload(request, shopId);
        }

        /// <summary>
        /// Distinct from the unguarded ImageUpload pair above; this one returns null for shopId 0.
        /// </summary>
        public V2_Upload_imageResponse V2_Upload_image(V2_Upload_imageRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Upload_image(request, shopId);
        }

        public V2_Upload_video_partResponse V2_Upload_video_part(V2_Upload_video_partRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Upload_video_part(request, shopId);
        }

        /// <summary>
        /// The global item and model methods from here on forward shopId like the others; the guard
        /// never inspects the request's contents.
        /// </summary>
        public V2_Add_global_itemResponse V2_Add_global_item(V2_Add_global_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Add_global_item(request, shopId);
        }

        public V2_Add_global_modelResponse V2_Add_global_model(V2_Add_global_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Add_global_model(request, shopId);
        }

        public V2_Get_attributesResponse V2_Get_attributes(V2_Get_attributesRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_attributes(request, shopId);
        }

        public V2_Get_brand_listResponse V2_Get_brand_list(V2_Get_brand_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_brand_list(request, shopId);
        }

        public V2_Get_categoryResponse V2_Get_category(V2_Get_categoryRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_category(request, shopId);
        }

        public V2_Get_dts_limitResponse V2_Get_dts_limit(V2_Get_dts_limitRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_dts_limit(request, shopId);
        }

        public V2_Get_global_model_listResponse V2_Get_global_model_list(V2_Get_global_model_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_global_model_list(request, shopId);
        }

        /// <summary>
        /// Guarded counterpart to the older InitTierVariation; the types differ, so responses from
        /// the two are not interchangeable.
        /// </summary>
        public V2_Init_tier_variationResponse V2_Init_tier_variation(V2_Init_tier_variationRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Init_tier_variation(request, shopId);
        }

        public V2_Support_size_chartResponse V2_Support_size_chart(V2_Support_size_chartRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Support_size_chart(request, shopId);
        }

        public V2_Update_size_chartResponse V2_Update_size_chart(V2_Update_size_chartRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_size_chart(request, shopId);
        }

        /// <summary>
        /// Creating a publish task and fetching its result are independent calls. This class keeps
        /// nothing between them, so anything the result lookup needs must be put into its request
        /// by the caller.
        /// </summary>
        public V2_Create_publish_taskResponse V2_Create_publish_task(V2_Create_publish_taskRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Create_publish_task(request, shopId);
        }

        public V2_Get_publish_task_resultResponse V2_Get_publish_task_result(V2_Get_publish_task_resultRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_publish_task_result(request, shopId);
        }

        public V2_Get_publishable_shopResponse V2_Get_publishable_shop(V2_Get_publishable_shopRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_publishable_shop(request, shopId);
        }

        public V2_Get_published_listResponse V2_Get_published_list(V2_Get_published_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_published_list(request, shopId);
        }

        /// <summary>
        /// Deleting global items and models gets no check here beyond shopId being non-zero.
        /// </summary>
        public V2_Delete_global_itemResponse V2_Delete_global_item(V2_Delete_global_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Delete_global_item(request, shopId);
        }

        public V2_Delete_global_modelResponse V2_Delete_global_model(V2_Delete_global_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Delete_global_model(request, shopId);
        }

        public V2_Get_global_item_limitResponse V2_Get_global_item_limit(V2_Get_global_item_limitRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_global_item_limit(request, shopId);
        }

        public V2_Update_global_itemResponse V2_Update_global_item(V2_Update_global_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_global_item(request, shopId);
        }

        public V2_Update_global_modelResponse V2_Update_global_model(V2_Update_global_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_global_model(request, shopId);
        }

        public V2_Update_tier_variationResponse V2_Update_tier_variation(V2_Update_tier_variationRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_tier_variation(request, shopId);
        }

        /// <summary>
        /// Merchant lookups still take a shopId and the guard applies to it, so a caller must pass
        /// a non-zero shopId to get any response.
        /// </summary>
        public V2_Get_merchant_infoResponse V2_Get_merchant_info(V2_Get_merchant_infoRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_merchant_info(request, shopId);
        }

        public V2_Get_shop_list_by_merchantResponse V2_Get_shop_list_by_merchant(V2_Get_shop_list_by_merchantRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_shop_list_by_merchant(request, shopId);
        }

        /// <summary>
        /// The V2_ discount methods below cover the same kinds of operation as the unguarded
        /// discount methods above, plus end and update, and each returns its own V2_ response type
        /// after the guard.
        /// </summary>
        public V2_Add_discount_itemResponse V2_Add_discount_item(V2_Add_discount_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Add_discount_item(request, shopId);
        }

        public V2_Add_discountResponse V2_Add_discount(V2_Add_discountRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Add_discount(request, shopId);
        }

        public V2_Delete_discount_itemResponse V2_Delete_discount_item(V2_Delete_discount_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Delete_discount_item(request, shopId);
        }

        public V2_Delete_discountResponse V2_Delete_discount(V2_Delete_discountRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Delete_discount(request, shopId);
        }

        public V2_End_discountResponse V2_End_discount(V2_End_discountRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_End_discount(request, shopId);
        }

        public V2_Get_discount_listResponse V2_Get_discount_list(V2_Get_discount_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_discount_list(request, shopId);
        }

        public V2_Get_discountResponse V2_Get_discount(V2_Get_discountRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Get_discount(request, shopId);
        }

        public V2_Update_discount_itemResponse V2_Update_discount_item(V2_Update_discount_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_discount_item(request, shopId);
        }

        public V2_Update_discountResponse V2_Update_discount(V2_Update_discountRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V2_Update_discount(request, shopId);
        }

        /// <summary>
        /// First V21_ method: it takes a V21_ request but returns V2_Get_categoryResponse, the same
        /// type as V2_Get_category, so code reading either result sees one shape.
        /// </summary>
        public V2_Get_categoryResponse V21_Get_category(V21_Get_categoryRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_category(request, shopId);
        }

        /// <summary>
        /// Likewise returns the V2_ attributes response type.
        /// </summary>
        public V2_Get_attributesResponse V21_Get_attributes(V21_Get_attributesRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_attributes(request, shopId);
        }

        /// <summary>
        /// Also reuses the V2_ brand list response type; from V21_Get_dts_limit on, each V21_
        /// method has its own response type.
        /// </summary>
        public V2_Get_brand_listResponse V21_Get_brand_list(V21_Get_brand_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_brand_list(request, shopId);
        }

        public V21_Get_dts_limitResponse V21_Get_dts_limit(V21_Get_dts_limitRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_dts_limit(request, shopId);
        }

        public V21_Get_item_limitResponse V21_Get_item_limit(V21_Get_item_limitRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_item_limit(request, shopId);
        }

        /// <summary>
        /// Item list, base info and extra info are three separate guarded calls; combining their
        /// results is left to the caller, since this class holds nothing between calls.
        /// </summary>
        public V21_Get_item_listResponse V21_Get_item_list(V21_Get_item_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_item_list(request, shopId);
        }

        public V21_Get_item_base_infoResponse V21_Get_item_base_info(V21_Get_item_base_infoRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_item_base_info(request, shopId);
        }

        public V21_Get_item_extra_infoResponse V21_Get_item_extra_info(V21_Get_item_extra_infoRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_item_extra_info(request, shopId);
        }

        /// <summary>
        /// Adding, updating and deleting items each check shopId first; none retries or inspects
        /// the response.
        /// </summary>
        public V21_Add_itemResponse V21_Add_item(V21_Add_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Add_item(request, shopId);
        }

        public V21_Update_itemResponse V21_Update_item(V21_Update_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_item(request, shopId);
        }

        public V21_Delete_itemResponse V21_Delete_item(V21_Delete_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Delete_item(request, shopId);
        }

        public V21_Init_tier_variationResponse V21_Init_tier_variation(V21_Init_tier_variationRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Init_tier_variation(request, shopId);
        }

        public V21_Update_tier_variationResponse V21_Update_tier_variation(V21_Update_tier_variationRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_tier_variation(request, shopId);
        }

        public V21_Get_model_listResponse V21_Get_model_list(V21_Get_model_listRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_model_list(request, shopId);
        }

        public V21_Add_modelResponse V21_Add_model(V21_Add_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Add_model(request, shopId);
        }

        public V21_Update_modelResponse V21_Update_model(V21_Update_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_model(request, shopId);
        }

        public V21_Delete_modelResponse V21_Delete_model(V21_Delete_modelRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Delete_model(request, shopId);
        }

        public V21_Support_size_chartResponse V21_Support_size_chart(V21_Support_size_chartRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Support_size_chart(request, shopId);
        }

        public V21_Update_size_chartResponse V21_Update_size_chart(V21_Update_size_chartRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_size_chart(request, shopId);
        }

        public V21_Unlist_itemResponse V21_Unlist_item(V21_Unlist_itemRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Unlist_item(request, shopId);
        }

        /// <summary>
        /// Price and stock updates are separate calls with their own request types, and each
        /// applies the guard.
        /// </summary>
        public V21_Update_priceResponse V21_Update_price(V21_Update_priceRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_price(request, shopId);
        }

        public V21_Update_stockResponse V21_Update_stock(V21_Update_stockRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Update_stock(request, shopId);
        }

        public V21_Category_recommendResponse V21_Category_recommend(V21_Category_recommendRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Category_recommend(request, shopId);
        }

        /// <summary>
        /// Last guarded method; like the rest, it returns the service's response unchanged when
        /// shopId is non-zero.
        /// </summary>
        public V21_Get_recommend_attributeResponse V21_Get_recommend_attribute(V21_Get_recommend_attributeRequest request, int shopId)
        {
            if (shopId == 0)
                return null;
            return _service.V21_Get_recommend_attribute(request, shopId);
        }
    }
}
