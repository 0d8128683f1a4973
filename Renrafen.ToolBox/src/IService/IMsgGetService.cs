/*
 * After Start, messages arrive through HaveGetMsg and HaveGetMsgPolling, each carrying a Sys_msg
 * list.
 */
namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 后台获取消息
    /// </summary>
    internal interface IMsgGetService : Renrafen.ToolBox.Common.IServiceBase
    {
        event HaveGetMsgHandler HaveGetMsg;
        event HaveGetMsgPollingHandler HaveGetMsgPolling;
        void Start();
    }
}
