// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for warehouse logistics and waybills (taobao.wlb.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>
    /// Like the other request classes below, this one has no parameter properties in this stub. The
    /// SDK's waybill and logistics requests take the API's arguments.
    /// </summary>
    public class WlbOrderCancelRequest : BaseTopRequest<WlbOrderCancelResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.order.cancel";
        }
    }

    public class WlbWlborderGetRequest : BaseTopRequest<WlbWlborderGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.wlborder.get";
        }
    }

    public class WlbWaybillICancelRequest : BaseTopRequest<WlbWaybillICancelResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.cancel";
        }
    }

    public class WlbWaybillIFullupdateRequest : BaseTopRequest<WlbWaybillIFullupdateResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.fullupdate";
        }
    }

    public class WlbWaybillIGetRequest : BaseTopRequest<WlbWaybillIGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.get";
        }
    }

    public class WlbWaybillIPrintRequest : BaseTopRequest<WlbWaybillIPrintResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.print";
        }
    }

    public class WlbWaybillIProductRequest : BaseTopRequest<WlbWaybillIProductResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.product";
        }
    }

    public class WlbWaybillIQuerydetailRequest : BaseTopRequest<WlbWaybillIQuerydetailResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.querydetail";
        }
    }

    public class WlbWaybillISearchRequest : BaseTopRequest<WlbWaybillISearchResponse>
    {
        public override string GetApiName()
        {
            return "taobao.wlb.waybill.i.search";
        }
    }
}

namespace Top.Api.Response
{
    /// <summary>
    /// Like the other response classes below, this one is empty in this stub. The SDK's classes
    /// carry the API's result fields.
    /// </summary>
    public class WlbOrderCancelResponse : TopResponse
    {
    }

    public class WlbWlborderGetResponse : TopResponse
    {
    }

    public class WlbWaybillICancelResponse : TopResponse
    {
    }

    public class WlbWaybillIFullupdateResponse : TopResponse
    {
    }

    public class WlbWaybillIGetResponse : TopResponse
    {
    }

    public class WlbWaybillIPrintResponse : TopResponse
    {
    }

    public class WlbWaybillIProductResponse : TopResponse
    {
    }

    public class WlbWaybillIQuerydetailResponse : TopResponse
    {
    }

    public class WlbWaybillISearchResponse : TopResponse
    {
    }
}
