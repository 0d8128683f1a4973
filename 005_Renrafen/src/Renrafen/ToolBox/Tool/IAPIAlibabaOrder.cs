using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 阿里巴巴订单接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPIAlibabaOrder
    {
        Alibaba.Api.Response.TradeOrderDetailGetResponse GetTradeOrderDetailNew(Alibaba.Api.Request.TradeOrderDetailGetRequest request, int shopId);
        Alibaba.Api.Response.TradeOrderListGetResponse GetTradeOrderListNew(Alibaba.Api.Request.TradeOrderListGetRequest request, int shopId);
        Alibaba.Api.Response.OldTradeOrderListGetResponse GetTradeOrderListOld(Alibaba.Api.Request.OldTradeOrderListGetRequest request, int shopId);
        Alibaba.Api.Response.TradeOrderBatchRateResponse TradeOrderBatchRate(Alibaba.Api.Request.TradeOrderBatchRateRequest request, int shopId);
        Alibaba.Api.Response.TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(Alibaba.Api.Request.TradeFreightSendGoodsAddressListGetRequest request, int shopId);
        Alibaba.Api.Response.LogisticsTraceGetResponse GetLogisticsTrace(Alibaba.Api.Request.LogisticsTraceGetRequest request, int shopId);
        Alibaba.Api.Response.LogisticsOfflineSendResponse SendLogisticsOffline(Alibaba.Api.Request.LogisticsOfflineSendRequest request, int shopId);
        Alibaba.Api.Response.LogisticsCompaniesGetResponse GetLogisticsCompanies(Alibaba.Api.Request.LogisticsCompaniesGetRequest request, int shopId);
        Alibaba.Api.Response.LogisticsDummySendResponse SendLogisticsVirtual(Alibaba.Api.Request.LogisticsDummySendRequest request, int shopId);
        Alibaba.Api.Response.LogisticsOrdersGetResponse GetLogisticsOrders(Alibaba.Api.Request.LogisticsOrdersGetRequest request, int shopId);
    }
}
