/*
 * Wraps Cainiao waybill and Taobao logistics calls of the Top SDK in one service, where each
 * method takes a ready-built request and a shop id. Every method follows the same two steps: it
 * asks DefaultTopClientExtendFactory for the client tied to that shop id, then passes the request
 * to that client's ExecuteWithRetry, typed to the matching response, and returns the result
 * unchanged. No state is kept between calls, so the methods can be called in any order. Building
 * the request is left entirely to the caller.
 */
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of shops; the shop is chosen
    /// again on every call.
    /// </summary>
    internal class APITaobaoWuliuNewService : IAPITaobaoWuliuNewService, IServiceBase
    {

        /// <summary>
        /// 取消菜鸟物流订单
        /// </summary>
        public WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId)
        {
            // The factory and client types are written with their full namespace because this
            // class lives in the Business namespace, and none of this file's using directives
            // bring those types into scope.
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // The generic argument must be the response type that belongs to this request type.
            // The response, including any error it carries, goes back to the caller without being
            // inspected here.
            return client.ExecuteWithRetry<WlbWaybillICancelResponse>(request);
        }

        /// <summary>
        /// 获取菜鸟物流订单打印详情
        /// </summary>
        public WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWaybillIPrintResponse>(request);
        }

        /// <summary>
        /// 批量查询菜鸟物流订单
        /// </summary>
        public WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // For this batch query, the request object alone decides which orders are fetched;
            // shopId only picks the client.
            return client.ExecuteWithRetry<WlbWaybillIQuerydetailResponse>(request);
        }

        /// <summary>
        /// 全量修改菜鸟物流订单
        /// </summary>
        public WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWaybillIFullupdateResponse>(request);
        }

        /// <summary>
        /// 获取菜鸟物流订单详情
        /// </summary>
        public WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWaybillIGetResponse>(request);
        }

        /// <summary>
        /// 搜索菜鸟物流订单
        /// </summary>
        public WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWaybillISearchResponse>(request);
        }

        /// <summary>
        /// 获取菜鸟物流订单物流明细
        /// </summary>
        public WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWaybillIProductResponse>(request);
        }

        /// <summary>
        /// 批量查询物流公司
        /// </summary>
        public LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // This follows the same pattern as the waybill calls above, and only the request and
            // response types differ.
            return client.ExecuteWithRetry<LogisticsPartnersGetResponse>(request);
        }

        /// <summary>
        /// 淘宝物流轨迹反馈
        /// </summary>
        public LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // Nothing here reads the trace result, so a caller that needs to know whether the call
            // succeeded has to check the returned response.
            return client.ExecuteWithRetry<LogisticsTraceSearchResponse>(request);
        }

    }
}
