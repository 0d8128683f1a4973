/*
 * Asks whether closing the main window should exit or minimize, and whether to stop asking. The
 * choice is read from and written back to an ExitAppViewEntity, and only on OK.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 关闭主窗口时选择退出或最小化
    /// </summary>
    internal class ExitAppView : XtraForm
    {
        private RadioButton rdoExit;
        private RadioButton rdoMin;
        private CheckBox chkNoRemind;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public ExitAppView()
        {
            Text = "退出";
            ClientSize = new System.Drawing.Size(280, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            rdoExit = new RadioButton();
            rdoExit.Text = "退出程序";
            rdoExit.SetBounds(12, 12, 120, 22);
            rdoMin = new RadioButton();
            rdoMin.Text = "最小化";
            rdoMin.SetBounds(140, 12, 120, 22);
            chkNoRemind = new CheckBox();
            chkNoRemind.Text = "下次不再提醒";
            chkNoRemind.SetBounds(12, 44, 200, 22);
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(112, 92, 75, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(193, 92, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { rdoExit, rdoMin, chkNoRemind, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 确定时把选择写回 exitApp
        /// </summary>
        public bool ShowUseDialog(ExitAppViewEntity exitApp)
        {
            // A SelectOpe of 0 selects Exit, and any other value selects Minimize. The two radio
            // buttons share one container, so only one can be checked.
            rdoExit.Checked = exitApp.SelectOpe == 0;
            rdoMin.Checked = exitApp.SelectOpe != 0;
            chkNoRemind.Checked = exitApp.NoRemindNextTime;
            // On Cancel or Esc, exitApp is returned untouched and the method reports false.
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // Only 0 or 1 is written back. For example, a SelectOpe of 2 shows Minimize and comes
            // back as 1.
            exitApp.SelectOpe = rdoExit.Checked ? 0 : 1;
            exitApp.NoRemindNextTime = chkNoRemind.Checked;
            return true;
        }
    }
}
