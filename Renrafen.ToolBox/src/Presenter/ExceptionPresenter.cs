/*
 * Start sends exceptions from the UI thread to OnException and those from other threads to a
 * handler that logs them and uploads a report at once. OnException logs, then shows a modal
 * ExceptionView and uploads the report with the user's feedback only when the dialog returns OK.
 * The _showing flag allows one error dialog at a time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 捕获界面线程和其它线程未处理的异常：记日志，弹出错误窗体，用户可附上反馈后上传错误报告
    /// </summary>
    class ExceptionPresenter : IExceptionPresenter
    {
        private IExceptionService _exceptionService = null;

        /// <summary>
        /// 错误窗体正在显示时，其间再出的异常只记日志
        /// </summary>
        private bool _showing = false;

        public ExceptionPresenter(IExceptionService exceptionService)
        {
            _exceptionService = exceptionService;
        }

        /// <summary>
        /// Call once: each call subscribes both handlers again, so a second call would handle every
        /// exception twice.
        /// </summary>
        public void Start()
        {
            try
            {
                // CatchException sends UI thread exceptions to ThreadException instead of the
                // default dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            }
            catch (InvalidOperationException ex)
            {
                // 已有窗体建立后不能再改模式，ThreadException 仍会收到界面线程的异常
                Log.WriteLog(ex);
            }
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            OnException(e.Exception);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The as cast yields null when the thrown object is not an Exception, and that null is
            // what gets logged and sent.
            Exception ex = e.ExceptionObject as Exception;
            Log.WriteLog(ex);
            // 非界面线程的异常之后进程即结束，只能直接上传
            _exceptionService.SendErrorInfo(ex, null);
        }

        private void OnException(Exception ex)
        {
            Log.WriteLog(ex);
            // The modal dialog pumps messages, so another UI exception can arrive while it is
            // open; that one is logged only.
            if (_showing)
            {
                return;
            }
            _showing = true;
            try
            {
                using (ExceptionView view = new ExceptionView(ex))
                {
                    // Cancel or closing the dialog sends nothing.
                    if (view.ShowDialog() == DialogResult.OK)
                    {
                        _exceptionService.SendErrorInfo(ex, view.UserFeedBack);
                    }
                }
            }
            finally
            {
                // Reset in finally, so a failure in ShowDialog or SendErrorInfo does not block
                // every later dialog.
                _showing = false;
            }
        }
    }
}
