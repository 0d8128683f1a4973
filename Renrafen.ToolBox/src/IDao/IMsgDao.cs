using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// Message storage. Regular messages and polled notifications keep separate last-fetch times
    /// and separate message lists, so update the matching pair for each. Read states are stored
    /// apart from the messages themselves: deleting messages through DelMsg does not delete their
    /// read states, which go through DeleteMsgRead. DelMsg and DelLog take whole entity lists,
    /// while a polled message is deleted by its int id.
    /// </summary>
    internal interface IMsgDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 添加/更新 消息
        /// </summary>
        /// <param name="msg"></param>
        void InsertOrUpdateMsg(Sys_msg msg);

        /// <summary>
        /// 获取最新的消息
        /// </summary>
        /// <returns></returns>
        IList<Sys_msg> GetLatestMsg();

        /// <summary>
        /// 获取历史消息
        /// </summary>
        /// <returns></returns>
        IList<Sys_msg> GetHistotyMsg();

        /// <summary>
        /// 删除消息
        /// </summary>
        /// <param name="msgList"></param>
        void DelMsg(System.Collections.Generic.IList<Sys_msg> msgList);

        /// <summary>
        /// 插入消息读取的状态
        /// </summary>
        /// <param name="msgRead"></param>
        void InsertMsgRead(Sys_msgRead msgRead);

        /// <summary>
        /// 获取消息读取状态
        /// </summary>
        /// <returns></returns>
        IList<Sys_msgRead> GetMsgReads();

        /// <summary>
        /// 删除消息读取状态
        /// </summary>
        /// <param name="msgReadList"></param>
        void DeleteMsgRead(IList<Sys_msgRead> msgReadList);

        /// <summary>
        /// 获取上一次拉取消息的时间
        /// </summary>
        /// <returns></returns>
        DateTime GetLastGetTime();

        /// <summary>
        /// 更新上次拉取时间
        /// </summary>
        /// <param name="lastGetTime"></param>
        void UpdateLastGetTime(DateTime lastGetTime);

        /// <summary>
        /// 获取插件日志
        /// </summary>
        /// <returns></returns>
        IList<Sys_sysLog> GetSysLogList();

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="logList"></param>
        void DelLog(System.Collections.Generic.IList<Sys_sysLog> logList);

        #region 新消息通知拉取

        /// <summary>
        /// 获取新消息通知轮询最后拉取的时间
        /// </summary>
        /// <returns></returns>
        DateTime GetMsgPollingLastGetTime();

        /// <summary>
        /// 更新新消息通知轮询最后拉取的时间
        /// </summary>
        /// <param name="lastGetTime"></param>
        void UpdateMsgPollingLastGetTime(DateTime lastGetTime);

        /// <summary>
        /// 获取新消息通知轮询的消息
        /// </summary>
        /// <returns></returns>
        IList<Sys_msg> GetMsgPollingLatestMsg();

        /// <summary>
        /// 删除指定的新消息通知轮询的消息
        /// </summary>
        void DeleteMsgPollingMsg(int id);

        #endregion
    }
}
