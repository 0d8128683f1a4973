/*
 * Builds message lists for the message window from the DAO and records when a message is read. The
 * latest list keeps only the unread items among the DAO's latest messages. The history list starts
 * with the read items from that same set, followed by every message from the DAO's history query.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 消息：近 7 天未读的为最新消息，其余为历史消息
    /// </summary>
    class MsgService : IMsgService, IServiceBase
    {
        private IMsgDao _msgDao = null;

        public MsgService(IMsgDao msgDao)
        {
            _msgDao = msgDao;
        }

        #region IMsgService 成员

        public IList<MsgViewEntity> GetLatestMsg()
        {
            return ToViewEntitys(_msgDao.GetLatestMsg(), false);
        }

        public IList<MsgViewEntity> GetHistotyMsg()
        {
            // Example: latest returns unread m1 and read m2, and history returns m3. GetLatestMsg
            // then gives [m1], and GetHistotyMsg gives [m2, m3].
            IList<MsgViewEntity> list = ToViewEntitys(_msgDao.GetLatestMsg(), true);
            foreach (MsgViewEntity item in ToViewEntitys(_msgDao.GetHistotyMsg(), null))
            {
                list.Add(item);
            }
            return list;
        }

        public void SetMsgRead(Sys_msg msg)
        {
            // Null and already-read messages return early, so passing the same object twice writes
            // only one read record.
            if (msg == null || msg.IsRead == 1)
            {
                return;
            }
            // The flag is set on the caller's own object before saving, so whatever holds that
            // object sees the change without reloading.
            msg.IsRead = 1;
            _msgDao.InsertOrUpdateMsg(msg);

            Sys_msgRead msgRead = new Sys_msgRead();
            msgRead.Msgid = msg.Id;
            msgRead.Receiver = CurrentLoginUser.UserName;
            msgRead.Crtdate = DateTime.Now;
            _msgDao.InsertMsgRead(msgRead);
        }

        public void DelMsgs(IList<Sys_msg> msgList)
        {
            _msgDao.DelMsg(msgList);
        }

        #endregion

        /// <summary>
        /// isRead 为 null 时不按读取状态筛选
        /// </summary>
        private IList<MsgViewEntity> ToViewEntitys(IList<Sys_msg> msgList, bool? isRead)
        {
            IList<MsgViewEntity> list = new List<MsgViewEntity>();
            foreach (Sys_msg msg in msgList)
            {
                // Only an IsRead of exactly 1 counts as read; any other value is treated as
                // unread.
                bool read = msg.IsRead == 1;
                if (isRead == null || isRead.Value == read)
                {
                    MsgViewEntity entity = new MsgViewEntity();
                    entity.Msg = msg;
                    entity.IsRead = read;
                    list.Add(entity);
                }
            }
            return list;
        }
    }
}
