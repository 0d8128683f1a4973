/*
 * Exposes the distribution-order and product calls of IAPITaobaoFenxiao by handing each one
 * straight to an injected IAPITaobaoFenxiaoService. Every method passes its Top.Api request and
 * the shopId unchanged to the service method of matching shape and returns that response without
 * reading it. The only state is the service reference set in the constructor, so calls are
 * independent and may come in any order.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Taobao
{
    class APITaobaoFenxiao : IAPITaobaoFenxiao
    {
        /// <summary>
        /// Set only by the constructor and dereferenced by every method below.
        /// </summary>
        private IAPITaobaoFenxiaoService _aPITaobaoFenxiaoService = null;

        /// <summary>
        /// Stores the service without a null check; a null argument only shows up as a
        /// NullReferenceException on the first forwarded call.
        /// </summary>
        public APITaobaoFenxiao(IAPITaobaoFenxiaoService aPITaobaoFenxiaoService)
        {
            _aPITaobaoFenxiaoService = aPITaobaoFenxiaoService;
        }

        /// <summary>
        /// Nothing is caught here, so any exception from the service reaches the caller unchanged;
        /// the same holds for every method in the class.
        /// </summary>
        public Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.GetFenxiaoOrders(request, shopId);
        }

        public Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.GetScitemOutercode(request, shopId);
        }

        /// <summary>
        /// The response is returned uninspected, so the caller must check it for an API error
        /// before treating the payment confirmation as done.
        /// </summary>
        public Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.ConfirmPaidFenxiaoOrder(request, shopId);
        }

        public Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.UpdateFenxiaoOrderRemark(request, shopId);
        }

        public Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.GetFenxiaoProductcats(request, shopId);
        }

        public Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.GetFenxiaoProducts(request, shopId);
        }

        public Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.GetDealerRequisitionorder(request, shopId);
        }

        public Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.QueryDealerRequisitionorder(request, shopId);
        }

        /// <summary>
        /// Named after the API call rather than with the Get prefix the other methods use, but it
        /// forwards request and shopId the same way.
        /// </summary>
        public Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest request, int shopId)
        {
            return _aPITaobaoFenxiaoService.FenxiaoLoginUserGet(request, shopId);
        }
    }
}
