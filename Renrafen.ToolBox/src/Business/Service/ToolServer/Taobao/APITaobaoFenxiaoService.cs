/*
 * Exposes the Taobao distribution (fenxiao) order and product calls, with one method per Top.Api
 * request type. Each method takes a request the caller has already built and a shop ID. It asks
 * DefaultTopClientExtendFactory for a client for that shop, passes the request to that client's
 * ExecuteWithRetry, and returns the typed response as is. The class holds no fields, so the calls
 * share no state here and need no particular order.
 */
using Renrafen.ToolBox.Common;

using Top.Api;
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Service.ToolServer.Taobao;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// Implements IAPITaobaoFenxiaoService. Every method here calls the factory with the shop ID
    /// alone, so the factory's optional arguments stay at their defaults. The item service, by
    /// contrast, sets extra flags for some calls.
    /// </summary>
    class APITaobaoFenxiaoService : IAPITaobaoFenxiaoService, IServiceBase
    {
        #region IAPITaobaoFenxiaoService 成员

        /// <summary>
        /// 分销订单查询
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">店铺ID</param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest request, int shopId)
        {
            // The client is fetched on every call, not stored, so consecutive calls for different
            // shop IDs each get their own shop's client. The request is not checked here, so a
            // null or incomplete request reaches the client unchanged.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            // Nothing here inspects or wraps the result. Any error reporting is whatever
            // ExecuteWithRetry returns or throws.
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 分销商订单 的分销商商品商家编码查询
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId">店铺ID</param>
        /// <returns></returns>
        public Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest request, int shopId)
        {
            // Same two-step pattern as GetFenxiaoOrders. Only the request and response types
            // differ.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 分销采购单确认付款
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest request, int shopId)
        {
            // This call changes an order's payment state, yet it uses the same default client and
            // ExecuteWithRetry path as the read-only queries. No extra flags are passed to the
            // factory.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 分销采购单共享备注修改
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 获取供应商或分销商某产品的类目
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest request, int shopId)
        {
            // Category lookup with the shop-only client. The product to look up is identified
            // entirely by fields in the request.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 按照查询条件获取供应商给某分销商的产品列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 根据订单编号获取供应商返点调价单列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest request, int shopId)
        {
            // This lookup and QueryDealerRequisitionorder take the same default client. They
            // differ only in the request type passed through.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }

        /// <summary>
        /// 根据预约编号获取供应商返点调价单列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }


        /// <summary>
        /// 获取淘宝用户的供应商和分销商身份信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest request, int shopId)
        {
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        #endregion

    }
}
