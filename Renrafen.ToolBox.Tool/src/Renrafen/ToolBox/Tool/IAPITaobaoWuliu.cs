/*
 * Declares the logistics calls reached through IAPITaobao.Wuliu: address reachability checks, WLB
 * order get and cancel, and delivery template get and add. The WlbTemplate* members take and
 * return DeliveryTemplate* types, so search the code by either name.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoWuliu（宿主实现：APITaobaoWuliu）
    /// </summary>
    public interface IAPITaobaoWuliu
    {
        Top.Api.Response.LogisticsAddressReachableResponse LogisticsAddressReachable(Top.Api.Request.LogisticsAddressReachableRequest request, int shopId);
        Top.Api.Response.WlbWlborderGetResponse WlbWlborderGet(Top.Api.Request.WlbWlborderGetRequest request, int shopId);
        Top.Api.Response.WlbOrderCancelResponse WlbOrderCancel(Top.Api.Request.WlbOrderCancelRequest request, int shopId);
        Top.Api.Response.DeliveryTemplateGetResponse WlbTemplateGet(Top.Api.Request.DeliveryTemplateGetRequest request, int shopId);
        Top.Api.Response.DeliveryTemplateAddResponse WlbTemplateAdd(Top.Api.Request.DeliveryTemplateAddRequest request, int shopId);
    }
}
