/*
 * Holds its presenter and shows a list of Sys_msg records; nothing is returned to the caller.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 新消息提醒窗体
    /// </summary>
    internal interface IMsgRemindView : Renrafen.ToolBox.Common.IViewBase
    {
        IMsgRemindPresenter Presenter { get; set; }
        void ShowMsg(IList<Sys_msg> msgList);
    }
}
