/*
 * Declares the Alibaba order and logistics calls for a local shop: order detail and lists, batch
 * rating, send-goods addresses, traces, offline and virtual shipping, the carrier list and
 * logistics orders. Each takes an Alibaba.Api request and an int shopId. The file has no using
 * directives, so every type is written as global::Alibaba.Api; inside this namespace a bare
 * Alibaba would resolve to its own ToolServer.Alibaba segment.
 */
namespace Renrafen.ToolBox.Business.IService.ToolServer.Alibaba
{
    /// <summary>
    /// Implemented by APIAlibabaOrderService.
    /// </summary>
    internal interface IAPIAlibabaOrderService : Renrafen.ToolBox.Common.IServiceBase
    {
        global::Alibaba.Api.Response.TradeOrderDetailGetResponse GetTradeOrderDetailNew(global::Alibaba.Api.Request.TradeOrderDetailGetRequest request, int shopId);
        /// <summary>
        /// The new and old order lists use different request and response types, so code that
        /// handles one cannot take the other's result.
        /// </summary>
        global::Alibaba.Api.Response.TradeOrderListGetResponse GetTradeOrderListNew(global::Alibaba.Api.Request.TradeOrderListGetRequest request, int shopId);
        global::Alibaba.Api.Response.OldTradeOrderListGetResponse GetTradeOrderListOld(global::Alibaba.Api.Request.OldTradeOrderListGetRequest request, int shopId);
        global::Alibaba.Api.Response.TradeOrderBatchRateResponse TradeOrderBatchRate(global::Alibaba.Api.Request.TradeOrderBatchRateRequest request, int shopId);
        global::Alibaba.Api.Response.TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(global::Alibaba.Api.Request.TradeFreightSendGoodsAddressListGetRequest request, int shopId);
        global::Alibaba.Api.Response.LogisticsTraceGetResponse GetLogisticsTrace(global::Alibaba.Api.Request.LogisticsTraceGetRequest request, int shopId);
        global::Alibaba.Api.Response.LogisticsOfflineSendResponse SendLogisticsOffline(global::Alibaba.Api.Request.LogisticsOfflineSendRequest request, int shopId);
        global::Alibaba.Api.Response.LogisticsCompaniesGetResponse GetLogisticsCompanies(global::Alibaba.Api.Request.LogisticsCompaniesGetRequest request, int shopId);
        /// <summary>
        /// The virtual send takes a LogisticsDummySendRequest, so search the code by either name.
        /// </summary>
        global::Alibaba.Api.Response.LogisticsDummySendResponse SendLogisticsVirtual(global::Alibaba.Api.Request.LogisticsDummySendRequest request, int shopId);
        global::Alibaba.Api.Response.LogisticsOrdersGetResponse GetLogisticsOrders(global::Alibaba.Api.Request.LogisticsOrdersGetRequest request, int shopId);
    }
}
