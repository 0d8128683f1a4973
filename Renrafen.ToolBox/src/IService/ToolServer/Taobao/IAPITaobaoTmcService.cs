/*
 * Wraps the three TMC message calls of the Top.Api SDK: produce, consume and confirm. Each takes a
 * shop id next to the request and returns the matching response type.
 */
namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoTmcService.
    /// </summary>
    internal interface IAPITaobaoTmcService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request, int shopId);
        Top.Api.Response.TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request, int shopId);
        Top.Api.Response.TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request, int shopId);
    }
}
