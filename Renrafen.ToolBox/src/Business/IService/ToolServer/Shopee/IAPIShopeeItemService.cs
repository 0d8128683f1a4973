namespace Renrafen.ToolBox.Business.IService.ToolServer.Shopee
{
    using DorteZa;

    /// <summary>
    /// Contract for Shopee item, category, logistics, image, discount and shop calls. Every method
    /// takes the request plus the local shopId of the bound shop it runs against.
    /// </summary>
    internal interface IAPIShopeeItemService
    {
        /// <summary>
        /// 获取分类
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId);
        /// <summary>
        /// Same call with a site string and an allStation flag added. Only the older calls, from
        /// GetCategories through GetShopInfo, have this overload; UpdateItem and every call after
        /// it take shopId alone.
        /// </summary>
        GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 获取分类属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId);
        /// <summary>
        /// Takes site and allStation as in the GetCategories overload; the response type is the
        /// same as the two-argument form, so callers can read either result the same way.
        /// </summary>
        GetAttributesResponse GetAttributes(GetAttributesRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 获取物流
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId);
        /// <summary>
        /// Takes site and allStation as in the GetCategories overload; it returns the same
        /// GetLogisticsResponse as the shorter form.
        /// </summary>
        GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId);
        /// <summary>
        /// ItemAdd returns ItemAdd2Response, while UpdateItem returns ItemAdd3Response. Code that
        /// reads both results must not assume one shared type.
        /// </summary>
        ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 获取分类
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId);
        /// <summary>
        /// Takes a GetCategoriesByCountryRequest but returns the same GetCategoriesResponse as
        /// GetCategories, so one handler can read both category results.
        /// </summary>
        GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        GetItemListResponse GetItemList(GetItemsListRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of GetItemList; both forms return GetItemListResponse.
        /// </summary>
        GetItemListResponse GetItemList(GetItemsListRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DelItemResponse DelItem(DelItemRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of DelItem. The request and response types match the two-argument
        /// form, so only the routing arguments differ.
        /// </summary>
        DelItemResponse DelItem(DelItemRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 初始化属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of InitTierVariation. The V2 and V21 sections declare separate
        /// tier-variation calls with their own request and response types, so these are not
        /// interchangeable with them.
        /// </summary>
        InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 上传照片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of ImageUpload. It is separate from V2_Upload_image, which has no
        /// site overload.
        /// </summary>
        ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of AddItemImg. Compare InsertItemImg below, which has its own
        /// request and response types.
        /// </summary>
        AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of InsertItemImg, with the same types as the two-argument form.
        /// </summary>
        InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 上架(下架)商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId);
        /// <summary>
        /// Site-aware overload of ItemUnList. One call covers both listing and unlisting, and the
        /// request decides which.
        /// </summary>
        ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 店铺信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.GetShopInfoResponse GetShopInfo(DorteZa.Request.GetShopInfoRequest request, int shopId);
        /// <summary>
        /// GetShopInfo uses the fully qualified DorteZa.Request and DorteZa.Response types.
        /// These are distinct from V2_Get_shop_info, so the two results cannot be swapped.
        /// </summary>
        DorteZa.Response.GetShopInfoResponse GetShopInfo(DorteZa.Request.GetShopInfoRequest request, int shopId, string site, bool allStation);

        /// <summary>
        /// 编辑商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ItemAdd3Response UpdateItem(UpdateItemRequest request, int shopId);

        /// <summary>
        /// 商品批量加入到活动
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.AddDiscountItemResponse AddDiscountItem(AddDiscountItemRequest request, int shopId);

        /// <summary>
        /// 新建活动
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.AddDiscountResponse AddDiscount(AddDiscountRequest request, int shopId);

        /// <summary>
        /// 商品批量从活动中删除
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.DeleteDiscountItemResponse DeleteDiscountItem(DeleteDiscountItemRequest request, int shopId);

        /// <summary>
        /// 删除活动
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.DeleteDiscountResponse DeleteDiscount(DeleteDiscountRequest request, int shopId);

        /// <summary>
        /// 获取活动商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.GetDiscountDetailResponse GetDiscountDetail(GetDiscountDetailRequest request, int shopId);

        /// <summary>
        /// 获取活动列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.Response.GetDiscountsListResponse GetDiscountsList(GetDiscountsListRequest request, int shopId);

        #region POST v2
        /// <summary>
        /// 获取店铺信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_shop_infoResponse V2_Get_shop_info(DorteZa.V2_Get_shop_infoRequest request, int shopId);

        /// <summary>
        /// 获取授权店铺频道
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_channel_listResponse V2_Get_channel_list(DorteZa.V2_Get_channel_listRequest request, int shopId);

        #region media space
        /// <summary>
        /// 视频上传取消
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Cancel_video_uploadResponse V2_Cancel_video_upload(DorteZa.V2_Cancel_video_uploadRequest request, int shopId);

        /// <summary>
        /// 视频上传完成
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Complete_video_uploadResponse V2_Complete_video_upload(DorteZa.V2_Complete_video_uploadRequest request, int shopId);

        /// <summary>
        /// 获取视频上传结果
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_video_upload_resultResponse V2_Get_video_upload_result(DorteZa.V2_Get_video_upload_resultRequest request, int shopId);

        /// <summary>
        /// 初始化视频上传
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Init_video_uploadResponse V2_Init_video_upload(DorteZa.V2_Init_video_uploadRequest request, int shopId);

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Upload_imageResponse V2_Upload_image(DorteZa.V2_Upload_imageRequest request, int shopId);

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Upload_video_partResponse V2_Upload_video_part(DorteZa.V2_Upload_video_partRequest request, int shopId);
        #endregion

        /// <summary>
        /// 新建global商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Add_global_itemResponse V2_Add_global_item(DorteZa.V2_Add_global_itemRequest request, int shopId);

        /// <summary>
        /// 添加Model至Global商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Add_global_modelResponse V2_Add_global_model(DorteZa.V2_Add_global_modelRequest request, int shopId);

        /// <summary>
        /// 获取全部属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_attributesResponse V2_Get_attributes(DorteZa.V2_Get_attributesRequest request, int shopId);

        /// <summary>
        /// 获取某个分类下的品牌列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_brand_listResponse V2_Get_brand_list(DorteZa.V2_Get_brand_listRequest request, int shopId);

        /// <summary>
        /// 获取分类
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_categoryResponse V2_Get_category(DorteZa.V2_Get_categoryRequest request, int shopId);

        /// <summary>
        /// 获取新建global商品的额度限额
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_dts_limitResponse V2_Get_dts_limit(DorteZa.V2_Get_dts_limitRequest request, int shopId);

        /// <summary>
        /// 获取global商品的Model列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_global_model_listResponse V2_Get_global_model_list(DorteZa.V2_Get_global_model_listRequest request, int shopId);

        /// <summary>
        /// 初始化variation(此接口仅用于初始化1-2个variation)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Init_tier_variationResponse V2_Init_tier_variation(DorteZa.V2_Init_tier_variationRequest request, int shopId);

        /// <summary>
        /// 查看某个分类是否支持size chart
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Support_size_chartResponse V2_Support_size_chart(DorteZa.V2_Support_size_chartRequest request, int shopId);

        /// <summary>
        /// 更新size chart
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_size_chartResponse V2_Update_size_chart(DorteZa.V2_Update_size_chartRequest request, int shopId);

        /// <summary>
        /// 批量发布商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Create_publish_taskResponse V2_Create_publish_task(DorteZa.V2_Create_publish_taskRequest request, int shopId);

        /// <summary>
        /// 获取批量发布商品的结果
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_publish_task_resultResponse V2_Get_publish_task_result(DorteZa.V2_Get_publish_task_resultRequest request, int shopId);

        /// <summary>
        /// 查询可绑定的店铺
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_publishable_shopResponse V2_Get_publishable_shop(DorteZa.V2_Get_publishable_shopRequest request, int shopId);

        /// <summary>
        /// 获取已绑定的店铺列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_published_listResponse V2_Get_published_list(DorteZa.V2_Get_published_listRequest request, int shopId);

        /// <summary>
        /// 删除Global商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Delete_global_itemResponse V2_Delete_global_item(DorteZa.V2_Delete_global_itemRequest request, int shopId);

        /// <summary>
        /// 删除Global model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Delete_global_modelResponse V2_Delete_global_model(DorteZa.V2_Delete_global_modelRequest request, int shopId);

        /// <summary>
        /// 获取本地商品数量上限
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_global_item_limitResponse V2_Get_global_item_limit(DorteZa.V2_Get_global_item_limitRequest request, int shopId);

        /// <summary>
        /// 更新 Global 商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_global_itemResponse V2_Update_global_item(DorteZa.V2_Update_global_itemRequest request, int shopId);

        /// <summary>
        /// 更新global model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_global_modelResponse V2_Update_global_model(DorteZa.V2_Update_global_modelRequest request, int shopId);

        /// <summary>
        /// 修改variation【处于审核中（Unfinished Items)的商品无法进行修改】
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_tier_variationResponse V2_Update_tier_variation(DorteZa.V2_Update_tier_variationRequest request, int shopId);

        /// <summary>
        /// 获取商户下绑定的全部IM号
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_merchant_infoResponse V2_Get_merchant_info(DorteZa.V2_Get_merchant_infoRequest request, int shopId);

        /// <summary>
        /// 获取IM号的店铺列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_shop_list_by_merchantResponse V2_Get_shop_list_by_merchant(DorteZa.V2_Get_shop_list_by_merchantRequest request, int shopId);

        /// <summary>
        /// 批量添加促销商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Add_discount_itemResponse V2_Add_discount_item(DorteZa.V2_Add_discount_itemRequest request, int shopId);

        /// <summary>
        /// 添加促销（默认不开展active）
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Add_discountResponse V2_Add_discount(DorteZa.V2_Add_discountRequest request, int shopId);

        /// <summary>
        /// 批量删除促销商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Delete_discount_itemResponse V2_Delete_discount_item(DorteZa.V2_Delete_discount_itemRequest request, int shopId);

        /// <summary>
        /// 删除促销（需调用End_discount）
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Delete_discountResponse V2_Delete_discount(DorteZa.V2_Delete_discountRequest request, int shopId);

        /// <summary>
        /// 结束促销
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_End_discountResponse V2_End_discount(DorteZa.V2_End_discountRequest request, int shopId);

        /// <summary>
        /// 获取促销列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_discount_listResponse V2_Get_discount_list(DorteZa.V2_Get_discount_listRequest request, int shopId);

        /// <summary>
        /// 获取促销详情
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_discountResponse V2_Get_discount(DorteZa.V2_Get_discountRequest request, int shopId);

        /// <summary>
        /// 修改某个促销中的商品价格
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_discount_itemResponse V2_Update_discount_item(DorteZa.V2_Update_discount_itemRequest request, int shopId);

        /// <summary>
        /// 修改促销
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Update_discountResponse V2_Update_discount(DorteZa.V2_Update_discountRequest request, int shopId);
        #endregion

        #region GET V2
        /// <summary>
        /// 获取分类
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_categoryResponse V21_Get_category(DorteZa.V21_Get_categoryRequest request, int shopId);

        /// <summary>
        /// 获取品牌属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_attributesResponse V21_Get_attributes(DorteZa.V21_Get_attributesRequest request, int shopId);

        /// <summary>
        /// 获取品牌列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V2_Get_brand_listResponse V21_Get_brand_list(DorteZa.V21_Get_brand_listRequest request, int shopId);

        /// <summary>
        /// 获取商品新建上限
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_dts_limitResponse V21_Get_dts_limit(DorteZa.V21_Get_dts_limitRequest request, int shopId);

        /// <summary>
        /// 获取商品实际总量
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_item_limitResponse V21_Get_item_limit(DorteZa.V21_Get_item_limitRequest request, int shopId);

        /// <summary>
        /// 获取部分商品信息列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_item_listResponse V21_Get_item_list(DorteZa.V21_Get_item_listRequest request, int shopId);

        /// <summary>
        /// 获取商品基本信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_item_base_infoResponse V21_Get_item_base_info(DorteZa.V21_Get_item_base_infoRequest request, int shopId);

        /// <summary>
        /// 获取商品附属信息(备注:全尺寸范围 (长 宽 高),用量，预先订购信息)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_item_extra_infoResponse V21_Get_item_extra_info(DorteZa.V21_Get_item_extra_infoRequest request, int shopId);

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Add_itemResponse V21_Add_item(DorteZa.V21_Add_itemRequest request, int shopId);

        /// <summary>
        /// 编辑商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_itemResponse V21_Update_item(DorteZa.V21_Update_itemRequest request, int shopId);

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Delete_itemResponse V21_Delete_item(DorteZa.V21_Delete_itemRequest request, int shopId);

        #region 商品变种
        /// <summary>
        /// 初始化属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Init_tier_variationResponse V21_Init_tier_variation(DorteZa.V21_Init_tier_variationRequest request, int shopId);

        /// <summary>
        /// 更新属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_tier_variationResponse V21_Update_tier_variation(DorteZa.V21_Update_tier_variationRequest request, int shopId);

        /// <summary>
        /// 获取model信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_model_listResponse V21_Get_model_list(DorteZa.V21_Get_model_listRequest request, int shopId);

        /// <summary>
        /// 添加商品model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Add_modelResponse V21_Add_model(DorteZa.V21_Add_modelRequest request, int shopId);

        /// <summary>
        /// 更新model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_modelResponse V21_Update_model(DorteZa.V21_Update_modelRequest request, int shopId);

        /// <summary>
        /// 删除model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Delete_modelResponse V21_Delete_model(DorteZa.V21_Delete_modelRequest request, int shopId);

        /// <summary>
        /// 支持的类目
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Support_size_chartResponse V21_Support_size_chart(DorteZa.V21_Support_size_chartRequest request, int shopId);

        /// <summary>
        /// 更新尺码表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_size_chartResponse V21_Update_size_chart(DorteZa.V21_Update_size_chartRequest request, int shopId);

        /// <summary>
        /// 上架(下架)商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Unlist_itemResponse V21_Unlist_item(DorteZa.V21_Unlist_itemRequest request, int shopId);

        /// <summary>
        /// 更新商品价格
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_priceResponse V21_Update_price(DorteZa.V21_Update_priceRequest request, int shopId);

        /// <summary>
        /// 更新库存
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Update_stockResponse V21_Update_stock(DorteZa.V21_Update_stockRequest request, int shopId);

        /// <summary>
        /// 分类推荐
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Category_recommendResponse V21_Category_recommend(DorteZa.V21_Category_recommendRequest request, int shopId);

        /// <summary>
        /// 属性推荐
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DorteZa.V21_Get_recommend_attributeResponse V21_Get_recommend_attribute(DorteZa.V21_Get_recommend_attributeRequest request, int shopId);
        #endregion
        #endregion
    }
}
