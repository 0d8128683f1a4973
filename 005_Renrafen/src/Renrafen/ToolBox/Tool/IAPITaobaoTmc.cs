using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 淘宝消息服务接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPITaobaoTmc
    {
        TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request, int shopId);
        TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request, int shopId);
        TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request, int shopId);
    }
}
