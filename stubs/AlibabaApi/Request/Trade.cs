// Stand-in for the 1688 open-platform SDK: requests and responses for orders and logistics.
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using Alibaba.Api.Response;

namespace Alibaba.Api.Request
{
    /// <summary>
    /// This request sends no order id, while the platform's trade.order.detail.get returns the
    /// detail of the order whose id it is given.
    /// </summary>
    public class TradeOrderDetailGetRequest : BaseAlibabaRequest<TradeOrderDetailGetResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.trade/trade.order.detail.get";
        }
    }

    public class TradeOrderListGetRequest : BaseAlibabaRequest<TradeOrderListGetResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.trade/trade.order.list.get";
        }
    }

    public class OldTradeOrderListGetRequest : BaseAlibabaRequest<OldTradeOrderListGetResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/trade.order.list.get";
        }
    }

    public class TradeOrderBatchRateRequest : BaseAlibabaRequest<TradeOrderBatchRateResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.trade/trade.order.batch.rate";
        }
    }

    public class TradeFreightSendGoodsAddressListGetRequest : BaseAlibabaRequest<TradeFreightSendGoodsAddressListGetResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/trade.freight.sendGoodsAddressList.get";
        }
    }

    public class LogisticsCompaniesGetRequest : BaseAlibabaRequest<LogisticsCompaniesGetResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.logistics/logistics.companies.get";
        }
    }

    public class LogisticsDummySendRequest : BaseAlibabaRequest<LogisticsDummySendResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.logistics/logistics.dummy.send";
        }
    }

    public class LogisticsOfflineSendRequest : BaseAlibabaRequest<LogisticsOfflineSendResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.logistics/logistics.offline.send";
        }
    }

    public class LogisticsOrdersGetRequest : BaseAlibabaRequest<LogisticsOrdersGetResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.logistics/logistics.orders.get";
        }
    }

    public class LogisticsTraceGetRequest : BaseAlibabaRequest<LogisticsTraceGetResponse>
    {
        public override string GetApiName()
        {
            return "com.alibaba.logistics/logistics.trace.get";
        }
    }
}

namespace Alibaba.Api.Response
{
    public class TradeOrderDetailGetResponse : AlibabaResponse
    {
    }

    public class TradeOrderListGetResponse : AlibabaResponse
    {
    }

    public class OldTradeOrderListGetResponse : AlibabaResponse
    {
    }

    public class TradeOrderBatchRateResponse : AlibabaResponse
    {
    }

    public class TradeFreightSendGoodsAddressListGetResponse : AlibabaResponse
    {
    }

    public class LogisticsCompaniesGetResponse : AlibabaResponse
    {
    }

    public class LogisticsDummySendResponse : AlibabaResponse
    {
    }

    public class LogisticsOfflineSendResponse : AlibabaResponse
    {
    }

    public class LogisticsOrdersGetResponse : AlibabaResponse
    {
    }

    public class LogisticsTraceGetResponse : AlibabaResponse
    {
    }
}
