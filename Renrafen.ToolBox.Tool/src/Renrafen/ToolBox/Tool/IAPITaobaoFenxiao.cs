/*
 * Declares the Fenxiao group of Taobao calls, reached through IAPITaobao.Fenxiao. All nine members
 * have the same shape: the caller builds a Top SDK request object, passes it with the int id of a
 * local shop, and gets back the SDK response type that matches the request. Every option of a call
 * therefore travels inside the request rather than as a parameter.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoFenxiao（宿主实现：APITaobaoFenxiao）
    /// </summary>
    public interface IAPITaobaoFenxiao
    {
        Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest request, int shopId);
        Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest request, int shopId);
        /// <summary>
        /// ConfirmPaidFenxiaoOrder and UpdateFenxiaoOrderRemark change order data on the platform,
        /// so repeating one of them is not a harmless retry.
        /// </summary>
        Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest request, int shopId);
        Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest request, int shopId);
        Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest request, int shopId);
        Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest request, int shopId);
        Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest request, int shopId);
        Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest request, int shopId);
        Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest request, int shopId);
    }
}
