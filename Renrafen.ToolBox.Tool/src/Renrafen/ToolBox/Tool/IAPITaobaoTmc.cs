/*
 * Declares the message calls reached through IAPITaobao.Tmc: producing a message, and consuming
 * messages that are then acknowledged with MessagesConfirm. Each takes a Top SDK request and a
 * shop id.
 */
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoTmc（宿主实现：APITaobaoTmc）
    /// </summary>
    public interface IAPITaobaoTmc
    {
        TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request, int shopId);
        TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request, int shopId);
        TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request, int shopId);
    }
}
