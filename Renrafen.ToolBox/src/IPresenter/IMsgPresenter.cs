/*
 * Start takes a message id. One message can be marked read, or a list of messages deleted.
 * OnViewHide pairs with the ViewHided event.
 */
using System.Collections.Generic;
using System;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by MsgPresenter.
    /// </summary>
    internal interface IMsgPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start(string id);
        void OnReadMsg(DbEntity.Sys_msg msg);
        void OnDelMsg(IList<DbEntity.Sys_msg> msgList);
        event EventHandler ViewHided;
        void OnViewHide();
    }
}
