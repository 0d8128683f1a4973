/*
 * Reads return MsgViewEntity lists, but marking a message read or deleting messages takes the
 * Sys_msg records themselves, either one record or a list.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 消息的读取、标记已读与删除
    /// </summary>
    internal interface IMsgService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<MsgViewEntity> GetLatestMsg();
        IList<MsgViewEntity> GetHistotyMsg();
        void SetMsgRead(Sys_msg msg);
        void DelMsgs(IList<Sys_msg> msgList);
    }
}
