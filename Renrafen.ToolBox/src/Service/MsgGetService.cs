/*
 * Fetches new messages on a background thread every ten minutes, stores each one locally as unread
 * for the current user, and raises two events with the batch on the UI thread. The last fetch time
 * is kept by the DAO. Each round asks the server for messages after that time, then saves the time
 * the server returns, so the next round continues from there. An error in one round is logged, and
 * the loop carries on after the usual wait.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 后台轮询消息（MsgPollingService）：取上次时间之后的消息存入本地，再通知界面
    /// </summary>
    class MsgGetService : IMsgGetService, IServiceBase
    {
        /// <summary>
        /// 轮询间隔
        /// </summary>
        private static readonly TimeSpan POLLING_INTERVAL = TimeSpan.FromMinutes(10);

        private IMsgDao _msgDao = null;
        /// <summary>
        /// Non-null once Start has run, so a second Start returns without creating another thread.
        /// </summary>
        private Thread _thread = null;

        public event HaveGetMsgHandler HaveGetMsg;
        public event HaveGetMsgPollingHandler HaveGetMsgPolling;

        public MsgGetService(IMsgDao msgDao)
        {
            _msgDao = msgDao;
        }

        public void Start()
        {
            if (_thread != null)
            {
                return;
            }
            _thread = new Thread(new ThreadStart(Polling));
            _thread.IsBackground = true;
            _thread.Start();
        }

        private void Polling()
        {
            // The loop has no exit; because the thread is a background thread, it does not keep
            // the process alive.
            while (true)
            {
                try
                {
                    IList<Sys_msg> msgList = GetMsgs();
                    if (msgList.Count > 0)
                    {
                        // Events are raised only for a non-empty batch, HaveGetMsgPolling first
                        // and then HaveGetMsg, both with the same list.
                        Fire(delegate
                        {
                            if (HaveGetMsgPolling != null) HaveGetMsgPolling(msgList);
                            if (HaveGetMsg != null) HaveGetMsg(msgList);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("获取消息时出现异常", ex);
                }
                // The first fetch happens immediately on Start, and the wait follows every round
                // whether it succeeded or failed.
                Thread.Sleep(POLLING_INTERVAL);
            }
        }

        /// <summary>
        /// 取上次轮询之后的消息，存为当前用户的未读消息
        /// </summary>
        private IList<Sys_msg> GetMsgs()
        {
            IList<Sys_msg> msgList = new List<Sys_msg>();
            DateTime lastGetTime = _msgDao.GetMsgPollingLastGetTime();
            // The time is sent as local wall-clock time in 24-hour form, without milliseconds or a
            // zone.
            GetUserMsgsResponse rsp = MsgPollingService.MsgPollingGet(lastGetTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // A null or error response returns an empty list without moving the last fetch time,
            // so the same range is requested again next round.
            if (rsp == null || rsp.IsError)
            {
                return msgList;
            }
            if (rsp.MsgList != null)
            {
                foreach (UserMsgDTO dto in rsp.MsgList)
                {
                    Sys_msg msg = new Sys_msg();
                    msg.Title = dto.Title;
                    msg.Content = dto.Content;
                    msg.CrtDate = dto.CrtDate;
                    msg.Receiver = CurrentLoginUser.UserName;
                    msg.IsRead = 0;
                    _msgDao.InsertOrUpdateMsg(msg);
                    msgList.Add(msg);
                }
            }
            // Saved only after every message is stored. If a store throws, the time stays put and
            // the whole batch is fetched again next round.
            _msgDao.UpdateMsgPollingLastGetTime(DataConvert.ToDateTime(rsp.LastUpdateTime));
            return msgList;
        }

        /// <summary>
        /// 在界面线程上引发事件
        /// </summary>
        private static void Fire(System.Windows.Forms.MethodInvoker fire)
        {
            // When InvokeLabel is null or already on its own thread, the handlers run on the
            // calling thread. Otherwise Invoke blocks the polling thread until they finish.
            if (Tool.ToolServer.InvokeLabel != null && Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                Tool.ToolServer.InvokeLabel.Invoke(fire);
            }
            else
            {
                fire();
            }
        }
    }
}
