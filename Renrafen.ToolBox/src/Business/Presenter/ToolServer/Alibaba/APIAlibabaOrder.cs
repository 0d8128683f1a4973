using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Alibaba
{
    /// <summary>
    /// 阿里巴巴订单接口，按网店转给订单 service
    /// </summary>
    class APIAlibabaOrder : IAPIAlibabaOrder
    {
        private IAPIAlibabaOrderService _aPIAlibabaOrderService = null;

        /// <summary>
        /// Every call goes straight to this service with the caller's shopId. Any null response or
        /// exception is the service's own.
        /// </summary>
        public APIAlibabaOrder(IAPIAlibabaOrderService service)
        {
            _aPIAlibabaOrderService = service;
        }

        /// <summary>
        /// global:: keeps Alibaba.Api from resolving inside this namespace, which itself ends in
        /// Alibaba.
        /// </summary>
        public global::Alibaba.Api.Response.TradeOrderDetailGetResponse GetTradeOrderDetailNew(global::Alibaba.Api.Request.TradeOrderDetailGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderDetailNew(request, shopId);
        }

        public global::Alibaba.Api.Response.TradeOrderListGetResponse GetTradeOrderListNew(global::Alibaba.Api.Request.TradeOrderListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderListNew(request, shopId);
        }

        /// <summary>
        /// The old and new order list calls take different request and response types, so they
        /// cannot be swapped.
        /// </summary>
        public global::Alibaba.Api.Response.OldTradeOrderListGetResponse GetTradeOrderListOld(global::Alibaba.Api.Request.OldTradeOrderListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderListOld(request, shopId);
        }

        public global::Alibaba.Api.Response.TradeOrderBatchRateResponse TradeOrderBatchRate(global::Alibaba.Api.Request.TradeOrderBatchRateRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.TradeOrderBatchRate(request, shopId);
        }

        public global::Alibaba.Api.Response.TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(global::Alibaba.Api.Request.TradeFreightSendGoodsAddressListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeFreightSendGoodsAddressList(request, shopId);
        }

        public global::Alibaba.Api.Response.LogisticsTraceGetResponse GetLogisticsTrace(global::Alibaba.Api.Request.LogisticsTraceGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsTrace(request, shopId);
        }

        public global::Alibaba.Api.Response.LogisticsOfflineSendResponse SendLogisticsOffline(global::Alibaba.Api.Request.LogisticsOfflineSendRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.SendLogisticsOffline(request, shopId);
        }

        public global::Alibaba.Api.Response.LogisticsCompaniesGetResponse GetLogisticsCompanies(global::Alibaba.Api.Request.LogisticsCompaniesGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsCompanies(request, shopId);
        }

        /// <summary>
        /// Method names do not always follow the request type: SendLogisticsVirtual takes a
        /// LogisticsDummySendRequest. Search by request type when tracing a call.
        /// </summary>
        public global::Alibaba.Api.Response.LogisticsDummySendResponse SendLogisticsVirtual(global::Alibaba.Api.Request.LogisticsDummySendRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.SendLogisticsVirtual(request, shopId);
        }

        public global::Alibaba.Api.Response.LogisticsOrdersGetResponse GetLogisticsOrders(global::Alibaba.Api.Request.LogisticsOrdersGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsOrders(request, shopId);
        }
    }
}
