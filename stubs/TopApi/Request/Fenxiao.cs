// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for distribution (taobao.fenxiao.*, taobao.scitem.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class FenxiaoDealerRequisitionorderGetRequest : BaseTopRequest<FenxiaoDealerRequisitionorderGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.dealer.requisitionorder.get";
        }
    }

    public class FenxiaoDealerRequisitionorderQueryRequest : BaseTopRequest<FenxiaoDealerRequisitionorderQueryResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.dealer.requisitionorder.query";
        }
    }

    public class FenxiaoLoginUserGetRequest : BaseTopRequest<FenxiaoLoginUserGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.login.user.get";
        }
    }

    /// <summary>
    /// No business parameters are sent here, so only the system parameters reach the server; the
    /// SDK's request carries the purchase order id to confirm.
    /// </summary>
    public class FenxiaoOrderConfirmPaidRequest : BaseTopRequest<FenxiaoOrderConfirmPaidResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.order.confirm.paid";
        }
    }

    public class FenxiaoOrderRemarkUpdateRequest : BaseTopRequest<FenxiaoOrderRemarkUpdateResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.order.remark.update";
        }
    }

    public class FenxiaoOrdersGetRequest : BaseTopRequest<FenxiaoOrdersGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.orders.get";
        }
    }

    public class FenxiaoProductcatsGetRequest : BaseTopRequest<FenxiaoProductcatsGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.productcats.get";
        }
    }

    public class FenxiaoProductsGetRequest : BaseTopRequest<FenxiaoProductsGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.fenxiao.products.get";
        }
    }

    public class ScitemOutercodeGetRequest : BaseTopRequest<ScitemOutercodeGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.scitem.outercode.get";
        }
    }
}

namespace Top.Api.Response
{
    public class FenxiaoDealerRequisitionorderGetResponse : TopResponse
    {
    }

    public class FenxiaoDealerRequisitionorderQueryResponse : TopResponse
    {
    }

    public class FenxiaoLoginUserGetResponse : TopResponse
    {
        public LoginUser LoginUser { get; set; }
    }

    public class FenxiaoOrderConfirmPaidResponse : TopResponse
    {
    }

    public class FenxiaoOrderRemarkUpdateResponse : TopResponse
    {
    }

    /// <summary>
    /// Empty here, unlike the SDK's response, which gives the purchase orders and the total count,
    /// so a parsed reply exposes only what TopResponse itself holds.
    /// </summary>
    public class FenxiaoOrdersGetResponse : TopResponse
    {
    }

    public class FenxiaoProductcatsGetResponse : TopResponse
    {
    }

    public class FenxiaoProductsGetResponse : TopResponse
    {
    }

    public class ScitemOutercodeGetResponse : TopResponse
    {
    }
}
