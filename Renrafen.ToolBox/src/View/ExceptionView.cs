/*
 * An error dialog that shows an exception's message and stack trace and collects optional user
 * feedback. The dialog sends nothing itself: Send closes it with OK, and Close or Esc returns
 * Cancel. The caller then reads the result and UserFeedBack.
 */
using System;
using System.Windows.Forms;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 出现异常时的错误窗体：显示异常，用户可填写反馈，选择发送错误报告
    /// </summary>
    internal class ExceptionView : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private TextBox txtError;
        private DevExpress.XtraEditors.LabelControl lblFeedBack;
        private TextBox txtFeedBack;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        public ExceptionView(Exception ex)
        {
            Text = "虾皮上货助理出现异常";
            ClientSize = new System.Drawing.Size(460, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            lblInfo = new DevExpress.XtraEditors.LabelControl();
            lblInfo.Text = "程序出现了异常，您可以把错误报告发送给我们，帮助我们改进。";
            lblInfo.AutoSize = false;
            lblInfo.SetBounds(12, 12, 436, 20);

            txtError = new TextBox();
            txtError.Multiline = true;
            // The box is read-only but can still be selected, so the error text can be copied.
            txtError.ReadOnly = true;
            txtError.ScrollBars = ScrollBars.Vertical;
            // A null exception leaves the box empty. Otherwise the message and the stack trace are
            // shown on separate lines.
            txtError.Text = ex == null ? string.Empty : ex.Message + Environment.NewLine + ex.StackTrace;
            txtError.SetBounds(12, 36, 436, 140);

            lblFeedBack = new DevExpress.XtraEditors.LabelControl();
            lblFeedBack.Text = "请描述出现异常前您做了哪些操作（可不填）：";
            lblFeedBack.AutoSize = false;
            lblFeedBack.SetBounds(12, 186, 436, 20);

            txtFeedBack = new TextBox();
            txtFeedBack.Multiline = true;
            txtFeedBack.SetBounds(12, 210, 436, 100);

            btnSend = new DevExpress.XtraEditors.SimpleButton();
            btnSend.Text = "发送错误报告";
            btnSend.SetBounds(252, 322, 110, 27);
            // The send button only closes the dialog with OK. Sending the report is up to the
            // caller.
            btnSend.DialogResult = DialogResult.OK;

            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnClose.Text = "关闭";
            btnClose.SetBounds(373, 322, 75, 27);
            // Close and Esc both return Cancel, because this button is also the CancelButton.
            btnClose.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblInfo, txtError, lblFeedBack, txtFeedBack, btnSend, btnClose });
            CancelButton = btnClose;
        }

        /// <summary>
        /// 用户填写的反馈
        /// </summary>
        public string UserFeedBack
        {
            // Feedback is trimmed, so a box containing only whitespace yields an empty string.
            get { return txtFeedBack.Text.Trim(); }
        }
    }
}
