/*
 * Puts the logistics calls of IAPITaobaoWuliu in front of an injected IAPITaobaoWuliuService: each
 * method passes its Top.Api request and shopId to the service method of the same name and returns
 * that response untouched.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Taobao
{
    class APITaobaoWuliu : IAPITaobaoWuliu
    {
        /// <summary>
        /// Assigned once in the constructor and read by every method; nothing here replaces it.
        /// </summary>
        private IAPITaobaoWuliuService _aPITaobaoWuliuService = null;

        public APITaobaoWuliu(IAPITaobaoWuliuService aPITaobaoWuliuService)
        {
            _aPITaobaoWuliuService = aPITaobaoWuliuService;
        }

        public Top.Api.Response.LogisticsAddressReachableResponse LogisticsAddressReachable(Top.Api.Request.LogisticsAddressReachableRequest request, int shopId)
        {
            return _aPITaobaoWuliuService.LogisticsAddressReachable(request, shopId);
        }

        public Top.Api.Response.WlbWlborderGetResponse WlbWlborderGet(Top.Api.Request.WlbWlborderGetRequest request, int shopId)
        {
            return _aPITaobaoWuliuService.WlbWlborderGet(request, shopId);
        }

        public Top.Api.Response.WlbOrderCancelResponse WlbOrderCancel(Top.Api.Request.WlbOrderCancelRequest request, int shopId)
        {
            return _aPITaobaoWuliuService.WlbOrderCancel(request, shopId);
        }

        /// <summary>
        /// The delivery-template request and response types are forwarded under Wlb-prefixed method
        /// names; only the names differ, and the call is a plain pass-through.
        /// </summary>
        public Top.Api.Response.DeliveryTemplateGetResponse WlbTemplateGet(Top.Api.Request.DeliveryTemplateGetRequest request, int shopId)
        {
            return _aPITaobaoWuliuService.WlbTemplateGet(request, shopId);
        }

        public Top.Api.Response.DeliveryTemplateAddResponse WlbTemplateAdd(Top.Api.Request.DeliveryTemplateAddRequest request, int shopId)
        {
            return _aPITaobaoWuliuService.WlbTemplateAdd(request, shopId);
        }


    }
}
