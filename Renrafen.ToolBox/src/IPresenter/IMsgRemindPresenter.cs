/*
 * Receives a list of messages to show and marks single ones read. OnViewMsgDetail takes an id
 * string, the same kind of value IMsgPresenter.Start accepts.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by MsgRemindPresenter.
    /// </summary>
    internal interface IMsgRemindPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void ShowMsg(IList<DbEntity.Sys_msg> msgList);
        void OnReadMsg(DbEntity.Sys_msg msg);
        void OnViewMsgDetail(string id);
    }
}
