/*
 * A fixed-size dialog shows the message passed in by the caller; Enter or the first button closes
 * it with OK, and Escape or the second button closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 淘宝批量抓取失败提示：显示失败说明，确定后重新抓取失败的链接
    /// </summary>
    public class CatchTbFailView : XtraForm
    {
        private LabelControl lblMessage;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public CatchTbFailView(string message)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new LabelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 80);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(236, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "重新抓取";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 138);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatchTbFailView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "抓取失败";
            this.ResumeLayout(false);
        }
    }
}
