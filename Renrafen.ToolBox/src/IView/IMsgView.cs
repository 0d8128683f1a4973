/*
 * Shows unread and read message lists as separate arguments, along with an id string, and holds
 * the presenter that drives it.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 消息窗体
    /// </summary>
    internal interface IMsgView : Renrafen.ToolBox.Common.IViewBase
    {
        IMsgPresenter Presenter { get; set; }
        void ShowView(IList<MsgViewEntity> unReadMsgList, IList<MsgViewEntity> readMsgList, string id);
    }
}
