/*
 * Groups more Top SDK logistics calls: address reachability, outlet logistics orders and delivery
 * templates, each taking a request and a shop id. Every method gets the shop's client from
 * DefaultTopClientExtendFactory and returns the result of ExecuteWithRetry for that request
 * unchanged. The class holds no state between calls.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using System.Web;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// The class has no fields, so the shop id passed to each method is the only thing that selects
    /// which store's client is used.
    /// </summary>
    internal class APITaobaoWuliuService : IAPITaobaoWuliuService, IServiceBase
    {
        #region 合作伙伴
        /// <summary>
        /// 判断地址是否能被收件方ID的用户送达
        /// </summary>
        public LogisticsAddressReachableResponse LogisticsAddressReachable(LogisticsAddressReachableRequest request, int shopId)
        {
            // Fully qualified names are needed here because the client types live in the
            // Renrafen.ToolBox.Service namespace, not in this Business one.
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsAddressReachableResponse>(request);
        }
        #endregion


        #region 物流公司

        /// <summary>
        /// 获取网点物流订单信息
        /// </summary>
        public WlbWlborderGetResponse WlbWlborderGet(WlbWlborderGetRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbWlborderGetResponse>(request);
        }

        /// <summary>
        /// 网点取消物流订单
        /// </summary>
        public WlbOrderCancelResponse WlbOrderCancel(WlbOrderCancelRequest request, int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<WlbOrderCancelResponse>(request);
        }
        #endregion

        #region

        /// <summary>
        /// 批量获取网点运费模板
        /// </summary>
        public DeliveryTemplateGetResponse WlbTemplateGet(DeliveryTemplateGetRequest request, int shopId)
        {
            // The method name begins with Wlb, but the method sends a DeliveryTemplateGetRequest
            // and returns a DeliveryTemplateGetResponse. The request type, not the method name,
            // decides which API is called.
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<DeliveryTemplateGetResponse>(request);
        }

        /// <summary>
        /// 新增网点运费模板
        /// </summary>
        public DeliveryTemplateAddResponse WlbTemplateAdd(DeliveryTemplateAddRequest request, int shopId)
        {
            // The response is returned whether or not it reports an error, so the caller must
            // check it before assuming the template was added.
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<DeliveryTemplateAddResponse>(request);
        }

        #endregion
    }
}
