/*
 * Declares the Shopee item calls the host supplies, in three families by naming: unprefixed calls,
 * V2_ calls and V21_ calls. Each call takes a request type from the imported DorteZa namespaces
 * and a shopId, and returns a paired response. Many unprefixed calls also have an overload that
 * adds a site string and an allStation flag. The V2_ and V21_ calls, along with the unprefixed
 * discount calls and UpdateItem, have only the shopId form. Request types are never shared between
 * families, so callers pick the family that matches the request objects they build.
 */
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPIShopeeItem（宿主实现：APIShopeeItem）
    /// </summary>
    public interface IAPIShopeeItem
    {
        /// <summary>
        /// This shopId-only form and its later overload with site and allStation use the same
        /// request and response types, so a change to either type affects both.
        /// </summary>
        GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId);
        GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId);
        GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId);
        /// <summary>
        /// Adding returns ItemAdd2Response, while UpdateItem further down returns ItemAdd3Response;
        /// the add and update result types are distinct.
        /// </summary>
        ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId);
        /// <summary>
        /// The site and allStation overloads start here; the interface gives neither parameter a
        /// default, so every call site supplies both values.
        /// </summary>
        GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId, string site, bool allStation);
        GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId, string site, bool allStation);
        GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId, string site, bool allStation);
        ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// Lookup by country takes its own request type but returns the same GetCategoriesResponse
        /// as GetCategories, so code reading the result can serve both.
        /// </summary>
        GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId);
        GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// The request type is spelled GetItemsListRequest, with plural Items, while the response
        /// is GetItemListResponse.
        /// </summary>
        GetItemListResponse GetItemList(GetItemsListRequest request, int shopId);
        GetItemListResponse GetItemList(GetItemsListRequest request, int shopId, string site, bool allStation);
        DelItemResponse DelItem(DelItemRequest request, int shopId);
        DelItemResponse DelItem(DelItemRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// Tier variation setup exists in all three families: InitTierVariation here, and
        /// V2_Init_tier_variation and V21_Init_tier_variation below, each with its own request and
        /// response types.
        /// </summary>
        InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId);
        InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// Image upload also appears later as V2_Upload_image, which takes a different request
        /// type; AddItemImg and InsertItemImg below are two further, separate image calls.
        /// </summary>
        ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId);
        ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId, string site, bool allStation);
        AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId);
        AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId, string site, bool allStation);
        InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId);
        InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// The method is spelled ItemUnList, while its request and response types use ItemUnlist.
        /// </summary>
        ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId);
        ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId, string site, bool allStation);
        GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId);
        GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId, string site, bool allStation);
        /// <summary>
        /// UpdateItem has no site and allStation overload, unlike the pairs above it.
        /// </summary>
        ItemAdd3Response UpdateItem(UpdateItemRequest request, int shopId);
        /// <summary>
        /// The unprefixed discount calls (add, add item, delete item, delete, detail, list) exist
        /// only in the shopId form. A parallel V2_ discount set follows later and adds end, single
        /// get and update calls that this set lacks.
        /// </summary>
        AddDiscountItemResponse AddDiscountItem(AddDiscountItemRequest request, int shopId);
        AddDiscountResponse AddDiscount(AddDiscountRequest request, int shopId);
        DeleteDiscountItemResponse DeleteDiscountItem(DeleteDiscountItemRequest request, int shopId);
        DeleteDiscountResponse DeleteDiscount(DeleteDiscountRequest request, int shopId);
        GetDiscountDetailResponse GetDiscountDetail(GetDiscountDetailRequest request, int shopId);
        GetDiscountsListResponse GetDiscountsList(GetDiscountsListRequest request, int shopId);
        /// <summary>
        /// From here through V2_Update_discount, every method takes a V2_ request and returns the
        /// V2_ response with the same stem.
        /// </summary>
        V2_Get_shop_infoResponse V2_Get_shop_info(V2_Get_shop_infoRequest request, int shopId);
        V2_Get_channel_listResponse V2_Get_channel_list(V2_Get_channel_listRequest request, int shopId);
        /// <summary>
        /// Video upload is split into cancel, complete, result, init and part-upload calls. The
        /// interface imposes no order between them, so callers must sequence them themselves.
        /// </summary>
        V2_Cancel_video_uploadResponse V2_Cancel_video_upload(V2_Cancel_video_uploadRequest request, int shopId);
        V2_Complete_video_uploadResponse V2_Complete_video_upload(V2_Complete_video_uploadRequest request, int shopId);
        V2_Get_video_upload_resultResponse V2_Get_video_upload_result(V2_Get_video_upload_resultRequest request, int shopId);
        V2_Init_video_uploadResponse V2_Init_video_upload(V2_Init_video_uploadRequest request, int shopId);
        V2_Upload_imageResponse V2_Upload_image(V2_Upload_imageRequest request, int shopId);
        V2_Upload_video_partResponse V2_Upload_video_part(V2_Upload_video_partRequest request, int shopId);
        /// <summary>
        /// Global item and global model calls are interleaved with the category, attribute, brand,
        /// size chart and publish-task calls rather than kept together.
        /// </summary>
        V2_Add_global_itemResponse V2_Add_global_item(V2_Add_global_itemRequest request, int shopId);
        V2_Add_global_modelResponse V2_Add_global_model(V2_Add_global_modelRequest request, int shopId);
        V2_Get_attributesResponse V2_Get_attributes(V2_Get_attributesRequest request, int shopId);
        V2_Get_brand_listResponse V2_Get_brand_list(V2_Get_brand_listRequest request, int shopId);
        V2_Get_categoryResponse V2_Get_category(V2_Get_categoryRequest request, int shopId);
        V2_Get_dts_limitResponse V2_Get_dts_limit(V2_Get_dts_limitRequest request, int shopId);
        V2_Get_global_model_listResponse V2_Get_global_model_list(V2_Get_global_model_listRequest request, int shopId);
        V2_Init_tier_variationResponse V2_Init_tier_variation(V2_Init_tier_variationRequest request, int shopId);
        V2_Support_size_chartResponse V2_Support_size_chart(V2_Support_size_chartRequest request, int shopId);
        V2_Update_size_chartResponse V2_Update_size_chart(V2_Update_size_chartRequest request, int shopId);
        /// <summary>
        /// Publishing goes through its own task calls: creating a task and reading its result take
        /// distinct request types, with the publishable-shop and published-list lookups beside
        /// them.
        /// </summary>
        V2_Create_publish_taskResponse V2_Create_publish_task(V2_Create_publish_taskRequest request, int shopId);
        V2_Get_publish_task_resultResponse V2_Get_publish_task_result(V2_Get_publish_task_resultRequest request, int shopId);
        V2_Get_publishable_shopResponse V2_Get_publishable_shop(V2_Get_publishable_shopRequest request, int shopId);
        V2_Get_published_listResponse V2_Get_published_list(V2_Get_published_listRequest request, int shopId);
        V2_Delete_global_itemResponse V2_Delete_global_item(V2_Delete_global_itemRequest request, int shopId);
        V2_Delete_global_modelResponse V2_Delete_global_model(V2_Delete_global_modelRequest request, int shopId);
        V2_Get_global_item_limitResponse V2_Get_global_item_limit(V2_Get_global_item_limitRequest request, int shopId);
        V2_Update_global_itemResponse V2_Update_global_item(V2_Update_global_itemRequest request, int shopId);
        V2_Update_global_modelResponse V2_Update_global_model(V2_Update_global_modelRequest request, int shopId);
        V2_Update_tier_variationResponse V2_Update_tier_variation(V2_Update_tier_variationRequest request, int shopId);
        /// <summary>
        /// Merchant info and the merchant's shop list are also addressed by shopId here, like every
        /// other V2_ call.
        /// </summary>
        V2_Get_merchant_infoResponse V2_Get_merchant_info(V2_Get_merchant_infoRequest request, int shopId);
        V2_Get_shop_list_by_merchantResponse V2_Get_shop_list_by_merchant(V2_Get_shop_list_by_merchantRequest request, int shopId);
        V2_Add_discount_itemResponse V2_Add_discount_item(V2_Add_discount_itemRequest request, int shopId);
        V2_Add_discountResponse V2_Add_discount(V2_Add_discountRequest request, int shopId);
        V2_Delete_discount_itemResponse V2_Delete_discount_item(V2_Delete_discount_itemRequest request, int shopId);
        V2_Delete_discountResponse V2_Delete_discount(V2_Delete_discountRequest request, int shopId);
        V2_End_discountResponse V2_End_discount(V2_End_discountRequest request, int shopId);
        V2_Get_discount_listResponse V2_Get_discount_list(V2_Get_discount_listRequest request, int shopId);
        V2_Get_discountResponse V2_Get_discount(V2_Get_discountRequest request, int shopId);
        V2_Update_discount_itemResponse V2_Update_discount_item(V2_Update_discount_itemRequest request, int shopId);
        V2_Update_discountResponse V2_Update_discount(V2_Update_discountRequest request, int shopId);
        /// <summary>
        /// The V21_ family starts here. Its first three calls take V21_ requests but return the V2_
        /// category, attribute and brand list response types, so code reading those responses
        /// serves both families.
        /// </summary>
        V2_Get_categoryResponse V21_Get_category(V21_Get_categoryRequest request, int shopId);
        V2_Get_attributesResponse V21_Get_attributes(V21_Get_attributesRequest request, int shopId);
        V2_Get_brand_listResponse V21_Get_brand_list(V21_Get_brand_listRequest request, int shopId);
        /// <summary>
        /// From here to the end, each V21_ call returns a V21_ response with the same stem as its
        /// request.
        /// </summary>
        V21_Get_dts_limitResponse V21_Get_dts_limit(V21_Get_dts_limitRequest request, int shopId);
        V21_Get_item_limitResponse V21_Get_item_limit(V21_Get_item_limitRequest request, int shopId);
        V21_Get_item_listResponse V21_Get_item_list(V21_Get_item_listRequest request, int shopId);
        /// <summary>
        /// Item information is split into base info and extra info calls, each with its own
        /// request.
        /// </summary>
        V21_Get_item_base_infoResponse V21_Get_item_base_info(V21_Get_item_base_infoRequest request, int shopId);
        V21_Get_item_extra_infoResponse V21_Get_item_extra_info(V21_Get_item_extra_infoRequest request, int shopId);
        V21_Add_itemResponse V21_Add_item(V21_Add_itemRequest request, int shopId);
        V21_Update_itemResponse V21_Update_item(V21_Update_itemRequest request, int shopId);
        V21_Delete_itemResponse V21_Delete_item(V21_Delete_itemRequest request, int shopId);
        /// <summary>
        /// V21_ tier variation has separate init and update calls, and the model list, add, update
        /// and delete calls that follow manage models one operation at a time.
        /// </summary>
        V21_Init_tier_variationResponse V21_Init_tier_variation(V21_Init_tier_variationRequest request, int shopId);
        V21_Update_tier_variationResponse V21_Update_tier_variation(V21_Update_tier_variationRequest request, int shopId);
        V21_Get_model_listResponse V21_Get_model_list(V21_Get_model_listRequest request, int shopId);
        V21_Add_modelResponse V21_Add_model(V21_Add_modelRequest request, int shopId);
        V21_Update_modelResponse V21_Update_model(V21_Update_modelRequest request, int shopId);
        V21_Delete_modelResponse V21_Delete_model(V21_Delete_modelRequest request, int shopId);
        V21_Support_size_chartResponse V21_Support_size_chart(V21_Support_size_chartRequest request, int shopId);
        V21_Update_size_chartResponse V21_Update_size_chart(V21_Update_size_chartRequest request, int shopId);
        V21_Unlist_itemResponse V21_Unlist_item(V21_Unlist_itemRequest request, int shopId);
        /// <summary>
        /// Price and stock have their own V21_ update calls, separate from V21_Update_item.
        /// </summary>
        V21_Update_priceResponse V21_Update_price(V21_Update_priceRequest request, int shopId);
        V21_Update_stockResponse V21_Update_stock(V21_Update_stockRequest request, int shopId);
        /// <summary>
        /// Category recommendation and recommended attributes exist only in the V21_ family; no
        /// unprefixed or V2_ counterpart is declared.
        /// </summary>
        V21_Category_recommendResponse V21_Category_recommend(V21_Category_recommendRequest request, int shopId);
        V21_Get_recommend_attributeResponse V21_Get_recommend_attribute(V21_Get_recommend_attributeRequest request, int shopId);
    }
}
