/*
 * Sends, fetches and confirms platform messages for a shop. Each method gets the shop's default
 * client from DefaultTopClientExtendFactory and returns ExecuteWithRetry's response as is, with no
 * state kept between calls.
 */
using Renrafen.ToolBox.Common;

using Top.Api;
using Renrafen.ToolBox.IService.ToolServer.Taobao;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    class APITaobaoTmcService : IAPITaobaoTmcService, IServiceBase
    {
        /// <summary>
        /// 消息发送
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request, int shopId)
        {
            // Producing a message uses the same default client as consuming and confirming. The
            // message content comes only from the request.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 消息确认
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request, int shopId)
        {
            // Confirmation is a separate call from MessagesConsume, so nothing here acknowledges
            // fetched messages automatically. Callers pass the IDs they have handled.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
        /// <summary>
        /// 消息查询
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Top.Api.Response.TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request, int shopId)
        {
            // Makes one call per invocation with no loop. Fetching more messages means calling
            // again and then confirming them through MessagesConfirm.
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return top.ExecuteWithRetry(request);
        }
    }


}
