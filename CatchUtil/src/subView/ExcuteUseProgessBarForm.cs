/*
 * Shows a small modal window with an animated label and a looping progress bar while a delegate
 * runs on a BackgroundWorker, then returns the delegate's result. Start stores the task, starts
 * the timer and the worker, then blocks in ShowDialog. The worker puts the result in _returnObj.
 * The completion handler stops the timer and closes the dialog, which lets Start return. The form
 * loads fully transparent and is revealed by a timer tick only after 0.2 seconds, so a task that
 * ends sooner may close it before it appears.
 */
using CatchUtil.RenrafenAPI;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using System;
using System.Windows.Forms;

namespace CatchUtil.subView
{
    /// <summary>
    /// 通用，带进度条的提示，可进行委托执行任务
    /// </summary>
    public partial class ExcuteUseProgessBarForm : DevExpress.XtraEditors.XtraForm
    {
        public ExcuteUseProgessBarForm()
        {
            InitializeComponent();
        }

        private int _dotCount;
        private string _taskInfo;
        private DateTime _beginTime;
        private ExcuteDelegate _excuteDelegate;
        private object _returnObj;

        /// <summary>
        /// 委托执行一个任务，并全屏提示任务时间
        /// </summary>
        /// <param name="taskName">任务名称</param>
        /// <param name="interval">进度刷新周期</param>
        /// <param name="excuteDelegate">执行任务的一个泛型委托</param>
        /// <param name="parms">参数</param>
        /// <returns>返回任务执行的返回值，没有的话为null</returns>
        public object Start(string taskName, int interval, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            this.Text = "执行任务";
            _taskInfo = "任务" + taskName + "执行中";
            _excuteDelegate = excuteDelegate;
            // Cleared so a reused form never returns an earlier task's result; it stays null when
            // the delegate throws.
            _returnObj = null;

            this.TopMost = true;
            // The interval stays on the timer, so a later call to the other overload keeps it
            // instead of the designer's 200 ms.
            timer1.Interval = interval;
            timer1.Enabled = true;

            // The worker must start before ShowDialog, which blocks this call until AfterFinish
            // closes the form.
            backgroundWorker1.RunWorkerAsync(parms);
            this.ShowDialog();
            return _returnObj;
        }
        /// <summary>
        /// 委托执行一个任务，并全屏提示任务时间
        /// </summary>
        /// <param name="taskName">任务名称</param>
        /// <param name="excuteDelegate">执行任务的一个泛型委托</param>
        /// <param name="parms">参数</param>
        /// <returns>返回任务执行的返回值，没有的话为null</returns>
        public object Start(string taskName, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            this.Text = "执行任务";
            _taskInfo = "任务" + taskName + "执行中";
            _excuteDelegate = excuteDelegate;
            _returnObj = null;

            this.TopMost = true;
            timer1.Enabled = true;

            backgroundWorker1.RunWorkerAsync(parms);
            this.ShowDialog();
            return _returnObj;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While the form is still transparent, it is revealed once more than 0.2 s have passed
            // since Load, and it then stops being topmost.
            if (this.Opacity < 0.1)
            {
                if ((DateTime.Now - _beginTime).TotalSeconds > 0.2)//实现锁屏效果
                {
                    this.TopMost = false;
                    this.Opacity = 1;
                }
            }
            SetCurProgress();
        }

        /// <summary>
        /// 跑进度条程序块
        /// </summary>
        private void SetCurProgress()
        {
            // _dotCount steps 1 to 15 and then wraps to 0, so the label cycles through 0 to 15
            // dots.
            if (_dotCount >= 15)
            {
                _dotCount = 0;
            }
            else
            {
                _dotCount++;
            }

            string dotStr = "";
            for (int i = 0; i < _dotCount; i++)
            {
                dotStr += "・";
            }
            lblTaskInfo.Text = _taskInfo + dotStr;

            // The bar shows no real progress: it steps by one per tick and wraps to Minimum at
            // Maximum.
            if (progressBar.Position < progressBar.Properties.Maximum)
            {
                progressBar.Position += 1;
            }
            else if (progressBar.Position >= progressBar.Properties.Maximum)
            {
                progressBar.Position = progressBar.Properties.Minimum;
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The params array from Start arrives as e.Argument; a null or non-array argument
            // gives the delegate null.
            object[] parm = null;
            if (e.Argument != null)
            {
                parm = e.Argument as object[];
            }
            _returnObj = _excuteDelegate(parm);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Marshals to the form's thread when completion arrives on another thread, because
            // AfterFinish touches controls.
            if (this.InvokeRequired)
            {
                AfterFinishDelegate d = new AfterFinishDelegate(AfterFinish);
                this.Invoke(d, new object[] { e.Error });
            }
            else
            {
                AfterFinish(e.Error);
            }
        }

        delegate void AfterFinishDelegate(Exception error);
        private void AfterFinish(Exception error)
        {
            this.TopMost = false;
            timer1.Enabled = false;
            // An exception from the delegate arrives here: it is logged and shown, and
            // DialogResult becomes Cancel; otherwise it becomes OK.
            if (error == null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Log.WriteLog(error);
                DevExpress.XtraEditors.XtraMessageBox.Show(this.Text + "失败：", error.Message);
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        private void ExcuteUseProgessBarForm_Load(object sender, EventArgs e)
        {
            // Starts invisible and records the time that timer1_Tick measures against.
            this.Opacity = 0;
            _beginTime = DateTime.Now;
        }
    }
}
