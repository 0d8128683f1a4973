/*
 * Stores and queries the current user's messages, their read records and system logs, and keeps
 * two fetch timestamps in the user config under AppConfig/Msg. Message queries filter on receiver
 * equal to CurrentLoginUser.UserName, return newest first, and split at a point seven days before
 * now. Both timestamps are saved as "yyyy-MM-dd HH:mm:ss" strings, each with its own default. The
 * polling pair replaces a year-0001 value, so DateTime.MinValue is neither returned nor stored.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 消息功能的访问数据库相关类
    /// </summary>
    internal class MsgDao : BaseDao, IMsgDao
    {
        #region IMsgDao 成员

        /// <summary>
        /// Null input is ignored. Content longer than 2000 characters is shortened before the row
        /// is inserted or updated by key.
        /// </summary>
        public void InsertOrUpdateMsg(Sys_msg msg)
        {
            if (msg == null)
            {
                return;
            }

            if(msg.Content != null && msg.Content.Length > 2000)
            {
                msg.Content = msg.Content.Substring(0, 1999);
            }

            Session.InsertOrUpdateByKey<Sys_msg>(msg);
        }
             

        public IList<Sys_msgRead> GetMsgReads()
        {
            return Session.GetAllEntity<Sys_msgRead>();
        }

        public void DeleteMsgRead(IList<Sys_msgRead> msgReadList)
        {
            if (msgReadList == null || msgReadList.Count <= 0)
            {
                return;
            }

            // The selected ids are joined into a comma list for an "id in(...)" clause; an empty
            // list skips the delete.
            string ids = Sys_msgRead.ConnectValuesWithChar(msgReadList, "id", Renrafen.CommonUtil.WrapCharType.None, false);

            if (!string.IsNullOrEmpty(ids))
            {
                Session.DeleteByWhere<Sys_msgRead>("id in(" + ids + ")", null);
            }
        }

        public void DeleteMsgPollingMsg(int id)
        {
            Session.DeleteByKey<Sys_msg>(id);
        }

        public DateTime GetLastGetTime()
        {
            // When no value is stored, the default string is parsed, so the first fetch starts
            // from that fixed time.
            string strLastUpdateTime = Tool.ToolServer.ConfigData.GetUserConfig("AppConfig", "Msg", "LastUpdateTime", "2011-01-01 00:00");

            return Renrafen.CommonUtil.DataConvert.ToDateTime(strLastUpdateTime);
        }

        public void UpdateLastGetTime(DateTime lastGetTime)
        {
            string strLastUpdateTime = lastGetTime.ToString("yyyy-MM-dd HH:mm:ss");

            Tool.ToolServer.ConfigData.SetUserConfig("AppConfig", "Msg", "LastUpdateTime", strLastUpdateTime);
        }

        public DateTime GetMsgPollingLastGetTime()
        {
            string strLastUpdateTime = Tool.ToolServer.ConfigData.GetUserConfig("AppConfig", "Msg", "MsgPollingLastUpdateTime", "2019-01-08 00:00");

            // A stored DateTime.MinValue formats as "0001-01-01 ...", so any value containing
            // "0001" falls back to the default time.
            if(strLastUpdateTime.Contains("0001"))
            {
                strLastUpdateTime = "2019-01-08 00:00";
            }

            return Renrafen.CommonUtil.DataConvert.ToDateTime(strLastUpdateTime);
        }

        public void UpdateMsgPollingLastGetTime(DateTime lastGetTime)
        {
            string strLastUpdateTime = lastGetTime.ToString("yyyy-MM-dd HH:mm:ss");

            // When MinValue is passed in, the current time is stored instead; for example,
            // 0001-01-01 00:00:00 becomes now, in the same format.
            if (strLastUpdateTime.Contains("0001"))
            {
                strLastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            Tool.ToolServer.ConfigData.SetUserConfig("AppConfig", "Msg", "MsgPollingLastUpdateTime", strLastUpdateTime);
        }

        public void InsertMsgRead(Sys_msgRead msgRead)
        {
            Session.Insert<Sys_msgRead>(msgRead);
        }

        public IList<Sys_msg> GetLatestMsg()
        {
            // Messages created after this cutoff (now minus 7 days) count as latest. GetHistotyMsg
            // uses the same cutoff with "<", so a message created exactly at the cutoff matches
            // neither query.
            DateTime crtDate = DateTime.Now.AddDays(-7);

            string strWhere = "receiver={0} and crtDate>{1} order by crtDate desc";
            object[] objParms = { CurrentLoginUser.UserName, crtDate.ToString("yyyy-MM-dd HH:mm:ss") };

            return Session.GetEntityListByWhere<Sys_msg>(strWhere, objParms);
        }

        public IList<Sys_msg> GetMsgPollingLatestMsg()
        {
            // Unlike GetLatestMsg there is no time limit here: every message for the current user
            // is returned, newest first.
            string strWhere = "receiver={0} order by crtDate desc";
            object[] objParms = { CurrentLoginUser.UserName };

            return Session.GetEntityListByWhere<Sys_msg>(strWhere, objParms);
        }

        public IList<Sys_msg> GetHistotyMsg()
        {
            DateTime crtDate = DateTime.Now.AddDays(-7);

            string strWhere = "receiver={0} and crtDate<{1} order by crtDate desc";
            object[] objParms = { CurrentLoginUser.UserName, crtDate.ToString("yyyy-MM-dd HH:mm:ss") };

            return Session.GetEntityListByWhere<Sys_msg>(strWhere, objParms);
        }

        public void DelMsg(IList<Sys_msg> msgList)
        {
            if (msgList == null || msgList.Count <= 0)
            {
                return;
            }

            string ids = Sys_msg.ConnectValuesWithChar(msgList, "id", Renrafen.CommonUtil.WrapCharType.None, true);

            if (string.IsNullOrEmpty(ids))
            {
                return;
            }

            // The receiver condition limits the delete to the current user's rows, even when the
            // list holds ids of messages sent to other receivers.
            string strWhere = "id in(" + ids + ") and receiver={0}";
            object[] objParms = { CurrentLoginUser.UserName };

            Session.DeleteByWhere<Sys_msg>(strWhere, objParms);
        }

        #endregion


        #region IMsgDao 成员

        public IList<Sys_sysLog> GetSysLogList()
        {
            return Session.GetAllEntity<Sys_sysLog>();
        }

        public void DelLog(IList<Sys_sysLog> logList)
        {
            if (logList == null || logList.Count <= 0)
            {
                return;
            }

            // This uses the same id-list approach as DeleteMsgRead; no receiver or other filter is
            // applied to log rows.
            string ids = Sys_sysLog.ConnectValuesWithChar(logList, "id", Renrafen.CommonUtil.WrapCharType.None, false);

            if (!string.IsNullOrEmpty(ids))
            {
                Session.DeleteByWhere<Sys_sysLog>("id in(" + ids + ")", null);
            }
        }

        #endregion
    }
}
