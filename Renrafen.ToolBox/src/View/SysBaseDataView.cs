/*
 * Shows a fixed-size dialog with a status label and two progress bars, one for overall progress
 * and one for the current item. It has no control box, so the user cannot close it. ShowProgress
 * and Finish may be called from any thread: off the UI thread they re-post themselves with
 * BeginInvoke and return at once. Finish sets DialogResult to OK and closes the form, which ends a
 * ShowDialog call with OK.
 */
using System;
using System.Windows.Forms;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 系统基础数据下载的进度窗体：总进度和当前项的进度
    /// </summary>
    internal class SysBaseDataView : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private ProgressBar pbMain;
        private ProgressBar pbCurTask;

        public SysBaseDataView()
        {
            Text = "正在更新系统基础数据";
            ClientSize = new System.Drawing.Size(400, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;

            lblInfo = new DevExpress.XtraEditors.LabelControl();
            lblInfo.AutoSize = false;
            lblInfo.Text = "正在准备更新系统基础数据...";
            lblInfo.SetBounds(12, 12, 376, 20);

            pbMain = new ProgressBar();
            pbMain.SetBounds(12, 40, 376, 20);

            pbCurTask = new ProgressBar();
            pbCurTask.SetBounds(12, 72, 376, 20);

            Controls.AddRange(new Control[] { lblInfo, pbMain, pbCurTask });
        }

        public void ShowProgress(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo)
        {
            if (InvokeRequired)
            {
                // BeginInvoke is asynchronous, so the worker thread does not wait for the UI to
                // repaint. The arguments travel in the closure.
                BeginInvoke(new MethodInvoker(delegate { ShowProgress(mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, curProgressInfo); }));
                return;
            }
            SetValue(pbMain, mainMaxValue, mainCurValue);
            SetValue(pbCurTask, curTaskMaxValue, curTaskValue);
            lblInfo.Text = curProgressInfo;
        }

        private static void SetValue(ProgressBar bar, int max, int value)
        {
            // Maximum is forced to at least 1 and Value is clamped into 0..Maximum, because
            // ProgressBar throws when Value falls outside its range. For example, max 0 and value
            // 5 give Maximum 1 and Value 1.
            bar.Maximum = Math.Max(max, 1);
            bar.Value = Math.Max(0, Math.Min(value, bar.Maximum));
        }

        public void Finish()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Finish));
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
