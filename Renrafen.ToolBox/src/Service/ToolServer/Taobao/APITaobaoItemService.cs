/*
 * Wraps the Taobao and Tmall item calls behind IAPITaobaoItemService. These cover listing state,
 * add, update and delete, images, SKUs, item lists and the Tmall schema-based publish and update
 * flows. Each method asks DefaultTopClientExtendFactory for a client for the given shop, hands the
 * request to that client's ExecuteWithRetry, and returns the typed response untouched. The methods
 * differ only in the extra factory arguments: Delete sets both positional flags to true, Update
 * passes its caller's two flags, and the two binary uploads set needImg by name. No state is kept
 * between calls.
 */
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Top.Api;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// Holds no fields. The factory arguments chosen in each method are the only behaviour that
    /// varies, so changing which client a method gets means editing that call.
    /// </summary>
    class APITaobaoItemService : IAPITaobaoItemService, IServiceBase
    {
        #region IAPITaobaoItemService 成员

        /// <summary>
        ///   商品上架 
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest request, int shopId)
        {
            // Uses the shop-only client form shared by most methods here. The listing details
            // travel in the request and are neither read nor changed by this method.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品下架
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest request, int shopId)
        {
            // Delisting takes the same default client as Listing, so the two can be called back to
            // back for one shop with identical factory arguments.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest request, int shopId)
        {
            // Unlike the other methods in this class, Delete passes the literal true for both
            // positional flags after the shop ID. These are the same two slots that Update fills
            // with needR2Right and needW2Right, so whole-item deletion never runs on the default
            // client.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId, true, true);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest request, int shopId)
        {
            // Adding an item uses the default client. No positional flags are set and needImg is
            // not set either, even though Update and the upload methods may set them.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 更新商品
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest request, int shopId, bool needR2Right, bool needW2Right)
        {
            // The only method whose caller chooses the two flags. For example, Update(req, 5,
            // true, false) asks the factory for shop 5's client with the first flag set and the
            // second cleared.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId, needR2Right, needW2Right);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品图片上传(二进制上传图片)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest request, int shopId)
        {
            // The binary image upload sets needImg by name and leaves the two positional flags at
            // the factory's defaults. The named argument is what separates it from DeleteImg,
            // which uses the plain shop client.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId, needImg:true);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品属性图片上传(二进制上传图片)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest request, int shopId)
        {
            // Same factory arguments as UploadImg, so item images and property images are uploaded
            // through clients requested in the same way.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId, needImg: true);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 删除商品图片
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest request, int shopId)
        {
            // Deleting an image does not set needImg. Only UploadImg and UploadPropImg ask for it
            // in this class.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 删除商品属性图片
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest request, int shopId)
        {
            // Mirrors DeleteImg for property images, using the default client.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 获取当前用户库存中的商品列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest request, int shopId)
        {
            // Paging and the fields returned are set in the request. This method makes a single
            // call and does not loop over pages.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 获取当前用户出售中的商品列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest request, int shopId)
        {
            // Like GetInventoryItemList, this makes one call with no paging loop. A caller that
            // needs every on-sale item must call again with the next page set in the request.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 删除商品SKU
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest request, int shopId)
        {
            // Removing a SKU uses the default client. Among the delete methods here, only
            // whole-item Delete passes the two flags.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品发布(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int shopId)
        {
            // Pairs with TmallItemAddSchemaGet, which returns the add schema. This method forwards
            // whatever the request holds without checking it against that schema.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品发布schema获取(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int shopId)
        {
            // Nothing is cached here, so each schema fetch goes through the factory and
            // ExecuteWithRetry again.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商家选中某天猫主数据标品时的添加商品的schema协议查询(新宝贝标品发布统一接口，子信息编辑schema，读主数据信息)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int shopId)
        {
            // Schema read for adding an item against a chosen product. It uses the same shop-only
            // client as the other schema reads.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 根据货号获取可选标品列表(新宝贝标品发布统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int shopId)
        {
            // Nothing here ties this lookup to TmallProductSchemaMatch or
            // TmallProductAddSchemaGet. Any order between the product-schema calls is left to
            // callers.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 标品匹配(新宝贝标品发布统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 标品添加(spu)(新宝贝标品发布统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int shopId)
        {
            // Product add and product update use the same default client as the schema reads, so
            // no extra flags are requested for them.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品更新schema获取(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 标品更新(spu)(新宝贝标品发布统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int shopId)
        {
            // Counterpart of TmallProductUpdateSchemaGet. The two share no state, so the caller
            // must put the filled schema into this request.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 天猫商品更新(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int shopId)
        {
            // Full update by schema. TmallItemUpdateSchemaGet supplies the schema, and
            // TmallItemSchemaIncrementUpdate is the partial alternative.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 天猫商品更新schema获取(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 商品新标品发布统一获取商品schema信息接口(编辑skuSchema，读SKU信息)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 天猫商品增量更新schema获取(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 天猫商品增量更新接口(商品管理统一接口)
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int shopId)
        {
            // Incremental update, paired with TmallItemIncrementUpdateSchemaGet. Both use the
            // default client, whereas Update can ask for the two flags.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 获取单个商品信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemSellerGetResponse ItemSellerGet(Top.Api.Request.ItemSellerGetRequest request, int shopId)
        {
            // Single-item read. The item ID and the fields wanted are taken from the request.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 批量获取商品信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">淘宝店铺标识</param>
        /// <returns></returns>
        public Top.Api.Response.ItemsSellerListGetResponse ItemSellerListGet(Top.Api.Request.ItemsSellerListGetRequest request, int shopId)
        {
            // Batch read in one call. Any limit on how many item IDs one request may carry is not
            // applied here.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        #endregion
    }
}
