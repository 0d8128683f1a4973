/*
 * Runs the order, rating and logistics calls of the Alibaba API for one shop. Every method gets
 * the shop's DefaultAlibabaClientExtend from DefaultAlibabaClientFactory using the one-argument
 * overload. It runs the given request through ExecuteWithRetry and returns the response untouched.
 * No method keeps state, checks results or handles exceptions, so each call is independent and
 * callers must read the response's own error fields.
 */
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// Implements IAPIAlibabaOrderService. Unlike the item service, none of its calls passes the
    /// extra false argument to the factory.
    /// </summary>
    class APIAlibabaOrderService:IAPIAlibabaOrderService
    {
        /// <summary>
        /// Fetches one order's detail. What is returned is decided only by the request the caller
        /// fills in.
        /// </summary>
        public global::Alibaba.Api.Response.TradeOrderDetailGetResponse GetTradeOrderDetailNew(global::Alibaba.Api.Request.TradeOrderDetailGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            TradeOrderDetailGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// The New and Old list methods are kept apart only by their request and response types.
        /// Both go through the same shop client.
        /// </summary>
        public global::Alibaba.Api.Response.TradeOrderListGetResponse GetTradeOrderListNew(global::Alibaba.Api.Request.TradeOrderListGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            TradeOrderListGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Uses OldTradeOrderListGetRequest, so callers choose between the two list formats by
        /// picking the method.
        /// </summary>
        public global::Alibaba.Api.Response.OldTradeOrderListGetResponse GetTradeOrderListOld(global::Alibaba.Api.Request.OldTradeOrderListGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            OldTradeOrderListGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Submits ratings for several orders in one request. The response is returned whether or
        /// not individual ratings succeeded.
        /// </summary>
        public global::Alibaba.Api.Response.TradeOrderBatchRateResponse TradeOrderBatchRate(global::Alibaba.Api.Request.TradeOrderBatchRateRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            TradeOrderBatchRateResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Reads the shop's send-goods address list through the shared get-execute-return path.
        /// </summary>
        public global::Alibaba.Api.Response.TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(global::Alibaba.Api.Request.TradeFreightSendGoodsAddressListGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            TradeFreightSendGoodsAddressListGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }
        /// <summary>
        /// Fetches logistics tracking for the request's order.
        /// </summary>
        public global::Alibaba.Api.Response.LogisticsTraceGetResponse GetLogisticsTrace(global::Alibaba.Api.Request.LogisticsTraceGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            LogisticsTraceGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Records an offline shipment. Nothing here prevents sending the same request twice.
        /// </summary>
        public global::Alibaba.Api.Response.LogisticsOfflineSendResponse SendLogisticsOffline(global::Alibaba.Api.Request.LogisticsOfflineSendRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            LogisticsOfflineSendResponse response = client.ExecuteWithRetry(request);

            return response;
        }


        public global::Alibaba.Api.Response.LogisticsCompaniesGetResponse GetLogisticsCompanies(global::Alibaba.Api.Request.LogisticsCompaniesGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            LogisticsCompaniesGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Marks goods as sent without a physical shipment, using the same client path as
        /// SendLogisticsOffline.
        /// </summary>
        public global::Alibaba.Api.Response.LogisticsDummySendResponse SendLogisticsVirtual(global::Alibaba.Api.Request.LogisticsDummySendRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            LogisticsDummySendResponse response = client.ExecuteWithRetry(request);

            return response;
        }

        /// <summary>
        /// Returns logistics orders for the request's criteria.
        /// </summary>
        public global::Alibaba.Api.Response.LogisticsOrdersGetResponse GetLogisticsOrders(global::Alibaba.Api.Request.LogisticsOrdersGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);

            LogisticsOrdersGetResponse response = client.ExecuteWithRetry(request);

            return response;
        }

    }
}
