/*
 * Feeds the message window with unread and history lists from the message service. It marks or
 * deletes messages as the view reports them, and raises ViewHided when the view says it was
 * hidden.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    class MsgPresenter : IMsgPresenter
    {
         
        private IMsgService _msgService = null;
        private IMsgView _msgView = null;

        public MsgPresenter(IMsgService msgService, IMsgView msgView)
        {
            _msgService = msgService;
            _msgView = msgView;
            _msgView.Presenter = this;
            
        }

        #region IMsgPresenter 成员

        public void Start(string id)
        {
            // Both lists are fetched again on every Start, and id is passed to the view unchanged
            // alongside them.
            IList<ViewEntity.MsgViewEntity> unReadMsgList = _msgService.GetLatestMsg();
            IList<ViewEntity.MsgViewEntity> readMsgList = _msgService.GetHistotyMsg();
            _msgView.ShowView(unReadMsgList, readMsgList, id);
        }

        #endregion

        #region IMsgPresenter 成员

        public void OnReadMsg(DbEntity.Sys_msg msg)
        {
            _msgService.SetMsgRead(msg);
        }

        public void OnDelMsg(IList<DbEntity.Sys_msg> msgList)
        {
            _msgService.DelMsgs(msgList);
        }

        #endregion



        public event EventHandler ViewHided;


        public void OnViewHide()
        {
            // With no subscribers the notification is skipped. Otherwise each handler gets this
            // presenter as sender and empty event args.
            if (ViewHided != null)
            {
                ViewHided(this, new EventArgs());
            }
        }
    }
}
