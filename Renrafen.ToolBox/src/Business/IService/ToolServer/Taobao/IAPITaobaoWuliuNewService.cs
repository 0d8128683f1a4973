namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    using Top.Api.Request;
    using Top.Api.Response;

    /// <summary>
    /// 淘宝新物流
    /// </summary>
    internal interface IAPITaobaoWuliuNewService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// [取消菜鸟物流服务]taobao.wlb.waybill.i.cancel
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId);

        /// <summary>
        /// [打印发货订单]taobao.wlb.waybill.i.print
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId);

        /// <summary>
        /// [查询发货订单详情]taobao.wlb.waybill.i.querydetail
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId);

        /// <summary>
        /// [菜鸟发货订单更新]taobao.wlb.waybillI.fullupdate
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId);

        /// <summary>
        /// [获取面单电子面单记录]taobao.wlb.waybill.i.get
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId);

        /// <summary>
        /// [有时效性查询菜鸟电子面单]
        ///     taobao.wlb.waybill.i.search
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId);

        /// <summary>
        /// [无时效性查询菜鸟电子面单]
        ///     taobao.wlb.waybill.i.product
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId);

        /// <summary>
        /// [获取物流服务商列表]taobao.logistics.partners.get
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId);

        /// <summary>
        /// [查询运单轨迹]taobao.logistics.trace.search
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId);
    }



}
