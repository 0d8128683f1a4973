/*
 * Shows one progress row per tool code in a vertical, scrolling panel. Rows are created on the
 * first progress report for a code, and later reports update them in place. A removal call
 * detaches and disposes the row. Calls from worker threads are queued onto the UI thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 工具下载升级页：每个正在下载或升级的工具一行（名称、进度条、当前进度）
    /// </summary>
    internal class DownOrUpgradeToolView : DevExpress.XtraEditors.XtraUserControl, IDownOrUpgradeToolView, IViewBase
    {
        private FlowLayoutPanel pnlTools;

        /// <summary>
        /// The key is the tool code. It maps each code to its row so repeated reports reuse the
        /// same row.
        /// </summary>
        private Dictionary<string, ProgressRow> _rows = new Dictionary<string, ProgressRow>();

        public DownOrUpgradeToolView()
        {
            pnlTools = new FlowLayoutPanel();
            pnlTools.Dock = DockStyle.Fill;
            pnlTools.FlowDirection = FlowDirection.TopDown;
            pnlTools.WrapContents = false;
            pnlTools.AutoScroll = true;
            Controls.Add(pnlTools);
        }

        public void ShowProgress(string toolCode, string toolName, int maxValue, int curValue, string info)
        {
            // BeginInvoke queues the call and returns at once, so the update may land after this
            // method has returned.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { ShowProgress(toolCode, toolName, maxValue, curValue, info); }));
                return;
            }
            ProgressRow row;
            if (!_rows.TryGetValue(toolCode, out row))
            {
                // A null name falls back to the code. The name is used only when the row is
                // created, so later names for the same code are ignored.
                row = new ProgressRow(toolName ?? toolCode);
                _rows[toolCode] = row;
                pnlTools.Controls.Add(row);
            }
            row.Show(maxValue, curValue, info);
        }

        public void RemoveProgressBar(string toolCode)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { RemoveProgressBar(toolCode); }));
                return;
            }
            ProgressRow row;
            // An unknown code is ignored. Otherwise the row is removed from the panel and the
            // dictionary before it is disposed.
            if (_rows.TryGetValue(toolCode, out row))
            {
                pnlTools.Controls.Remove(row);
                _rows.Remove(toolCode);
                row.Dispose();
            }
        }

        public void RemoveAllProgressBar()
        {
            // The keys are copied first because RemoveProgressBar removes entries from _rows
            // during the loop.
            foreach (string toolCode in new List<string>(_rows.Keys))
            {
                RemoveProgressBar(toolCode);
            }
        }

        /// <summary>
        /// 一个工具的进度
        /// </summary>
        private class ProgressRow : Panel
        {
            private Label lblName = new Label();
            private ProgressBar pbProgress = new ProgressBar();
            private Label lblInfo = new Label();

            public ProgressRow(string toolName)
            {
                Width = 560;
                Height = 56;
                lblName.Text = toolName;
                lblName.SetBounds(8, 4, 540, 18);
                pbProgress.SetBounds(8, 22, 540, 16);
                lblInfo.SetBounds(8, 38, 540, 18);
                Controls.AddRange(new Control[] { lblName, pbProgress, lblInfo });
            }

            public void Show(int maxValue, int curValue, string info)
            {
                // Maximum is set before Value so the value is checked against the new range. A
                // maximum of zero or less becomes 1.
                pbProgress.Maximum = maxValue > 0 ? maxValue : 1;
                // The value is clamped into range. For example, maximum 0 and current 5 gives
                // Maximum 1 and Value 1; current -3 gives 0.
                pbProgress.Value = curValue < 0 ? 0 : (curValue > pbProgress.Maximum ? pbProgress.Maximum : curValue);
                lblInfo.Text = info;
            }
        }
    }
}
