/*
 * Defers disposal of browsers. AddWebBrowserNeedDispose queues them in a shared list guarded by a
 * lock, and the timer started by StartWebBrowserDisposer empties the whole list every 5000 ms.
 * Browsers queued before the timer starts wait in the list until it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 浏览器释放器：用完的浏览器先登记，由界面线程上的定时器统一释放，
    /// 避免在浏览器自己的事件中释放它
    /// </summary>
    public static class WebBrowserDisposer
    {
        private static readonly List<MyWebBrowser> _needDisposeList = new List<MyWebBrowser>();
        private static Timer _timer = null;

        /// <summary>
        /// 启动释放定时器（在界面线程上调用，多次调用只启动一次）
        /// </summary>
        public static void StartWebBrowserDisposer()
        {
            if (_timer != null)
            {
                return;
            }
            _timer = new Timer();
            _timer.Interval = 5000;
            // A Windows Forms timer raises Tick on the thread that created it, so disposal runs on
            // that thread.
            _timer.Tick += delegate { DisposeWebBrowsers(); };
            _timer.Start();
        }

        /// <summary>
        /// 登记一个待释放的浏览器
        /// </summary>
        public static void AddWebBrowserNeedDispose(MyWebBrowser webBrowser)
        {
            if (webBrowser == null)
            {
                return;
            }
            lock (_needDisposeList)
            {
                if (!_needDisposeList.Contains(webBrowser))
                {
                    _needDisposeList.Add(webBrowser);
                }
            }
        }

        /// <summary>
        /// 释放所有已登记的浏览器
        /// </summary>
        private static void DisposeWebBrowsers()
        {
            MyWebBrowser[] list;
            lock (_needDisposeList)
            {
                // The list is copied and cleared under the lock and disposed outside it, so
                // browsers registered meanwhile go to the next tick; a failing Dispose is logged
                // and the rest still run.
                list = _needDisposeList.ToArray();
                _needDisposeList.Clear();
            }
            for (int i = 0; i < list.Length; i++)
            {
                try
                {
                    list[i].Dispose();
                }
                catch (Exception ex)
                {
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                }
            }
        }
    }
}
