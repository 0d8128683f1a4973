using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Taobao
{
    /// <summary>
    /// 淘宝新物流（菜鸟）接口，按网店转给物流 service
    /// </summary>
    class APITaobaoWuliuNew : IAPITaobaoWuliuNew
    {
        private IAPITaobaoWuliuNewService _aPITaobaoWuliuNewService = null;

        /// <summary>
        /// Every call goes straight to this service with the caller's shopId. There is no checking
        /// or error handling here.
        /// </summary>
        public APITaobaoWuliuNew(IAPITaobaoWuliuNewService service)
        {
            _aPITaobaoWuliuNewService = service;
        }

        public WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillICancel(request, shopId);
        }

        public WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillIPrint(request, shopId);
        }

        public WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillIQuerydetail(request, shopId);
        }

        /// <summary>
        /// The method name has a capital U, while the request and response types spell Fullupdate.
        /// Keep both spellings when renaming.
        /// </summary>
        public WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillIFullUpdate(request, shopId);
        }

        public WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillIGet(request, shopId);
        }

        public WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillISearch(request, shopId);
        }

        public WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.WlbWaybillIProduct(request, shopId);
        }

        /// <summary>
        /// The partner and trace calls use the Logistics types, not the Wlb waybill types used
        /// above.
        /// </summary>
        public LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.LogisticsPartnersGet(request, shopId);
        }

        public LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId)
        {
            return _aPITaobaoWuliuNewService.LogisticsTraceSearch(request, shopId);
        }
    }
}
