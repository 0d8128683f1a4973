// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for trades and rates (taobao.trade*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System;
using System.Collections.Generic;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class TradeFullinfoGetRequest : BaseTopRequest<TradeFullinfoGetResponse>
    {
        public string Fields { get; set; }

        public long? Tid { get; set; }

        public override string GetApiName()
        {
            return "taobao.trade.fullinfo.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("tid", this.Tid);
            return parameters;
        }
    }

    /// <summary>
    /// Like the other request classes here that have no GetParameters override, this one has no
    /// parameter properties in this stub. The SDK's TradeGetRequest takes Fields and Tid.
    /// </summary>
    public class TradeGetRequest : BaseTopRequest<TradeGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.trade.get";
        }
    }

    public class TradeMemoUpdateRequest : BaseTopRequest<TradeMemoUpdateResponse>
    {
        public override string GetApiName()
        {
            return "taobao.trade.memo.update";
        }
    }

    public class TraderateAddRequest : BaseTopRequest<TraderateAddResponse>
    {
        public override string GetApiName()
        {
            return "taobao.traderate.add";
        }
    }

    public class TraderateListAddRequest : BaseTopRequest<TraderateListAddResponse>
    {
        public override string GetApiName()
        {
            return "taobao.traderate.list.add";
        }
    }

    public class TradesSoldGetRequest : BaseTopRequest<TradesSoldGetResponse>
    {
        public string Fields { get; set; }

        public DateTime? StartCreated { get; set; }

        public DateTime? EndCreated { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public long? PageNo { get; set; }

        public long? PageSize { get; set; }

        public override string GetApiName()
        {
            return "taobao.trades.sold.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("start_created", this.StartCreated);
            parameters.Add("end_created", this.EndCreated);
            parameters.Add("status", this.Status);
            parameters.Add("type", this.Type);
            parameters.Add("page_no", this.PageNo);
            parameters.Add("page_size", this.PageSize);
            return parameters;
        }
    }

    public class TradesSoldIncrementGetRequest : BaseTopRequest<TradesSoldIncrementGetResponse>
    {
        public string Fields { get; set; }

        public DateTime? StartModified { get; set; }

        public DateTime? EndModified { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public long? PageNo { get; set; }

        public long? PageSize { get; set; }

        public override string GetApiName()
        {
            return "taobao.trades.sold.increment.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("start_modified", this.StartModified);
            parameters.Add("end_modified", this.EndModified);
            parameters.Add("status", this.Status);
            parameters.Add("type", this.Type);
            parameters.Add("page_no", this.PageNo);
            parameters.Add("page_size", this.PageSize);
            return parameters;
        }
    }

    public class TradesSoldIncrementvGetRequest : BaseTopRequest<TradesSoldIncrementvGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.trades.sold.incrementv.get";
        }
    }
}

namespace Top.Api.Response
{
    /// <summary>
    /// Like the other response classes below, this one is empty in this stub, so no trade data
    /// comes through. The SDK's TradeFullinfoGetResponse carries the trade in a Trade property.
    /// </summary>
    public class TradeFullinfoGetResponse : TopResponse
    {
    }

    public class TradeGetResponse : TopResponse
    {
    }

    public class TradeMemoUpdateResponse : TopResponse
    {
    }

    public class TraderateAddResponse : TopResponse
    {
    }

    public class TraderateListAddResponse : TopResponse
    {
    }

    public class TradesSoldGetResponse : TopResponse
    {
    }

    public class TradesSoldIncrementGetResponse : TopResponse
    {
    }

    public class TradesSoldIncrementvGetResponse : TopResponse
    {
    }
}
