/*
 * Declares the waybill calls reached through IAPITaobao.WuliuNew: the WlbWaybillI* family for
 * getting, printing, querying, fully updating, searching, cancelling and product lookup, plus
 * logistics partner listing and trace search. Each member takes a Top SDK request and an int
 * shopId and returns the matching response. All of these types resolve through the two using
 * directives.
 */
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoWuliuNew（宿主实现：APITaobaoWuliuNew，转给APITaobaoWuliuNewService）
    /// </summary>
    public interface IAPITaobaoWuliuNew
    {
        WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId);
        WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId);
        WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId);
        WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId);
        WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId);
        WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId);
        WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId);
        LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId);
        LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId);
    }
}
