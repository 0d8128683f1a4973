/*
 * Exposes the shipping, memo, rating and sold-trade queries of IAPITaobaoTrade by forwarding each
 * call to an injected IAPITaobaoTradeService. Every method takes one Top.Api request and a shopId,
 * calls the service method of the same name with both, and returns the response without inspecting
 * it. No data is kept between calls, so a sequence such as shipping and then looking up the
 * logistics detail must be driven by the caller.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoTrade : IAPITaobaoTrade
    {
        /// <summary>
        /// Assigned once by the constructor and dereferenced by every method, so it must not be
        /// null when they run.
        /// </summary>
        private IAPITaobaoTradeService _aPITaobaoTradeService = null;

        public APITaobaoTrade(IAPITaobaoTradeService aPITaobaoTradeService)
        {
            _aPITaobaoTradeService = aPITaobaoTradeService;
        }

        /// <summary>
        /// Dummy, offline and online sending each have their own request type and service method;
        /// the caller picks the one that applies to a trade.
        /// </summary>
        public LogisticsDummySendResponse SendDummy(Top.Api.Request.LogisticsDummySendRequest request,int shopId)
        {
            return _aPITaobaoTradeService.SendDummy(request, shopId);
        }

        public LogisticsOfflineSendResponse SendOffline(Top.Api.Request.LogisticsOfflineSendRequest request,int shopId)
        {      
            return _aPITaobaoTradeService.SendOffline(request, shopId);
        }

        public LogisticsOnlineSendResponse SendOnline(Top.Api.Request.LogisticsOnlineSendRequest request, int shopId)
        {
            return _aPITaobaoTradeService.SendOnline(request, shopId);
        }

        /// <summary>
        /// Online confirmation is a separate call from SendOnline; nothing here links the two.
        /// </summary>
        public LogisticsOnlineConfirmResponse ConfirmOnline(Top.Api.Request.LogisticsOnlineConfirmRequest request, int shopId)
        {
            return _aPITaobaoTradeService.ConfirmOnline(request, shopId);
        }

        public TradeMemoUpdateResponse MemoUpdate(Top.Api.Request.TradeMemoUpdateRequest request, int shopId)
        {
            return _aPITaobaoTradeService.MemoUpdate(request, shopId);
        }

        public TraderateAddResponse RateAdd(Top.Api.Request.TraderateAddRequest request,int shopId)
        {
            return _aPITaobaoTradeService.RateAdd(request, shopId);
        }

        /// <summary>
        /// The three sold-trade queries (full, incremental and Incrementv) differ only in request
        /// type. Each returns a single response, so any paging across results is done by the
        /// caller.
        /// </summary>
        public Top.Api.Response.TradesSoldGetResponse GetTradesSold(Top.Api.Request.TradesSoldGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetTradesSold(request, shopId);
        }

        public Top.Api.Response.TradesSoldIncrementGetResponse GetTradesSoldIncrement(Top.Api.Request.TradesSoldIncrementGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetTradesSoldIncrement(request, shopId);
        }

        public Top.Api.Response.TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(Top.Api.Request.TradesSoldIncrementvGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetTradesSoldIncrementv(request, shopId);
        }

        public TradeFullinfoGetResponse GetTradeFullinfo(Top.Api.Request.TradeFullinfoGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetTradeFullinfo(request, shopId);
        }

        public TradeGetResponse GetTrade(Top.Api.Request.TradeGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetTrade(request, shopId);
        }

        /// <summary>
        /// Single and list rating calls are independent, and a failure reported inside the response
        /// is not detected here.
        /// </summary>
        public TraderateListAddResponse RateListAdd(Top.Api.Request.TraderateListAddRequest request, int shopId)
        {
            return _aPITaobaoTradeService.RateListAdd(request, shopId);
        }

        public LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(Top.Api.Request.LogisticsOrdersDetailGetRequest request, int shopId)
        {
            return _aPITaobaoTradeService.GetLogisticsOrdersDetail(request, shopId);
        }

        public LogisticsAddressSearchResponse SearchLogisticsAddress(Top.Api.Request.LogisticsAddressSearchRequest request, int shopId)
        {
            return _aPITaobaoTradeService.SearchLogisticsAddress(request, shopId);
        }
    }
}
