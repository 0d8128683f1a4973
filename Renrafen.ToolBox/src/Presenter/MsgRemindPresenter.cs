/*
 * Drives the small reminder view. It passes the view a list of messages and marks a message read
 * when the view reports it. On a request for details it hands the id to a message presenter
 * obtained from ObjectGetter.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    class MsgRemindPresenter : IMsgRemindPresenter 
    {
        private IMsgRemindView _msgRemindView = null;
        private IMsgService _msgService = null;

        public MsgRemindPresenter(IMsgRemindView msgRemindView
            , IMsgService msgService)
        {
            _msgRemindView = msgRemindView;
            _msgRemindView.Presenter = this;
            _msgService = msgService;
        }

        #region IMsgRemindPresenter 成员

        public void ShowMsg(IList<DbEntity.Sys_msg> msgList)
        {
            _msgRemindView.ShowMsg(msgList);
        }

        #endregion

        #region IMsgRemindPresenter 成员


        public void OnReadMsg(DbEntity.Sys_msg msg)
        {
            _msgService.SetMsgRead(msg);
        }

        public void OnViewMsgDetail(string id)
        {
            // The message presenter is fetched on each request, and its Start reloads both the
            // unread and history lists before showing the given id.
            IMsgPresenter presenter = ObjectGetter.GetPresenter<IMsgPresenter>();
            presenter.Start(id);
        }

        #endregion
    }
}
