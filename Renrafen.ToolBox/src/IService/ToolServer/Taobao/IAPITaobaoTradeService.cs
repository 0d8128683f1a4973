/*
 * Contract over the Top.Api trade and logistics calls; the request and response types come in
 * through the using directives. Every method takes one SDK request and a shop id and returns the
 * matching response. The calls cover sending goods, trade memo and rating writes, trade reads,
 * logistics order detail and address search.
 */
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoTradeService.
    /// </summary>
    internal interface IAPITaobaoTradeService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// The four send-related calls each have their own request type: dummy, offline, online,
        /// and online confirm.
        /// </summary>
        LogisticsDummySendResponse SendDummy(LogisticsDummySendRequest request, int shopId);
        LogisticsOfflineSendResponse SendOffline(LogisticsOfflineSendRequest request, int shopId);
        LogisticsOnlineSendResponse SendOnline(LogisticsOnlineSendRequest request, int shopId);
        LogisticsOnlineConfirmResponse ConfirmOnline(LogisticsOnlineConfirmRequest request, int shopId);
        TradeMemoUpdateResponse MemoUpdate(TradeMemoUpdateRequest request, int shopId);
        /// <summary>
        /// Rating has a single form (TraderateAdd) and a list form (TraderateListAdd), each with
        /// distinct SDK types.
        /// </summary>
        TraderateAddResponse RateAdd(TraderateAddRequest request, int shopId);
        /// <summary>
        /// Trade reads are split by request type: sold, sold increment, sold incrementv, full info,
        /// and single trade.
        /// </summary>
        TradesSoldGetResponse GetTradesSold(TradesSoldGetRequest request, int shopId);
        TradesSoldIncrementGetResponse GetTradesSoldIncrement(TradesSoldIncrementGetRequest request, int shopId);
        TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(TradesSoldIncrementvGetRequest request, int shopId);
        TradeFullinfoGetResponse GetTradeFullinfo(TradeFullinfoGetRequest request, int shopId);
        TradeGetResponse GetTrade(TradeGetRequest request, int shopId);
        TraderateListAddResponse RateListAdd(TraderateListAddRequest request, int shopId);
        LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(LogisticsOrdersDetailGetRequest request, int shopId);
        LogisticsAddressSearchResponse SearchLogisticsAddress(LogisticsAddressSearchRequest request, int shopId);
    }
}
