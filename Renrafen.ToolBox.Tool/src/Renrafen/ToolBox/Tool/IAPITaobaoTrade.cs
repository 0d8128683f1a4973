/*
 * Declares the trade calls reached through IAPITaobao.Trade: marking trades as shipped, updating
 * memos, adding rates, reading sold trades, and reading logistics details and addresses. Every
 * member takes a Top SDK request and an int shopId, so query windows, fields and paging all live
 * in the request object.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoTrade（宿主实现：APITaobaoTrade）
    /// </summary>
    public interface IAPITaobaoTrade
    {
        /// <summary>
        /// There are four shipping calls: dummy send for trades with no physical delivery, offline
        /// send with a self-arranged carrier, online send through a platform carrier, and
        /// ConfirmOnline to complete an online send.
        /// </summary>
        LogisticsDummySendResponse SendDummy(Top.Api.Request.LogisticsDummySendRequest request,int shopId);
        LogisticsOfflineSendResponse SendOffline(Top.Api.Request.LogisticsOfflineSendRequest request,int shopId);
        LogisticsOnlineSendResponse SendOnline(Top.Api.Request.LogisticsOnlineSendRequest request, int shopId);
        LogisticsOnlineConfirmResponse ConfirmOnline(Top.Api.Request.LogisticsOnlineConfirmRequest request, int shopId);
        TradeMemoUpdateResponse MemoUpdate(Top.Api.Request.TradeMemoUpdateRequest request, int shopId);
        TraderateAddResponse RateAdd(Top.Api.Request.TraderateAddRequest request,int shopId);
        /// <summary>
        /// Sold trades are read three ways, each with its own request type: a plain query, an
        /// increment query by modification time, and the Incrementv variant.
        /// </summary>
        Top.Api.Response.TradesSoldGetResponse GetTradesSold(Top.Api.Request.TradesSoldGetRequest request, int shopId);
        Top.Api.Response.TradesSoldIncrementGetResponse GetTradesSoldIncrement(Top.Api.Request.TradesSoldIncrementGetRequest request, int shopId);
        Top.Api.Response.TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(Top.Api.Request.TradesSoldIncrementvGetRequest request, int shopId);
        TradeFullinfoGetResponse GetTradeFullinfo(Top.Api.Request.TradeFullinfoGetRequest request, int shopId);
        TradeGetResponse GetTrade(Top.Api.Request.TradeGetRequest request, int shopId);
        TraderateListAddResponse RateListAdd(Top.Api.Request.TraderateListAddRequest request, int shopId);
        LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(Top.Api.Request.LogisticsOrdersDetailGetRequest request, int shopId);
        LogisticsAddressSearchResponse SearchLogisticsAddress(Top.Api.Request.LogisticsAddressSearchRequest request, int shopId);
    }
}
