/*
 * Wraps Top.Api logistics calls: address reachability, Wlb order get and cancel, and delivery
 * template get and add. Each takes the SDK request and a shop id.
 */
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoWuliuService.
    /// </summary>
    internal interface IAPITaobaoWuliuService : Renrafen.ToolBox.Common.IServiceBase
    {
        LogisticsAddressReachableResponse LogisticsAddressReachable(LogisticsAddressReachableRequest request, int shopId);
        WlbWlborderGetResponse WlbWlborderGet(WlbWlborderGetRequest request, int shopId);
        WlbOrderCancelResponse WlbOrderCancel(WlbOrderCancelRequest request, int shopId);
        /// <summary>
        /// The method names say WlbTemplate, but the SDK types are the DeliveryTemplate ones.
        /// </summary>
        DeliveryTemplateGetResponse WlbTemplateGet(DeliveryTemplateGetRequest request, int shopId);
        DeliveryTemplateAddResponse WlbTemplateAdd(DeliveryTemplateAddRequest request, int shopId);
    }
}
