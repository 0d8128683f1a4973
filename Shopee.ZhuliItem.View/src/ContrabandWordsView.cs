/*
 * Edits a multi-line word list stored under the setting key ContrabandWords. The constructor loads
 * the saved text, and the save button writes it back trimmed before closing with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 违禁词设置：每行一个违禁词，保存在设置文本 ContrabandWords 中
    /// </summary>
    public class ContrabandWordsView : XtraForm
    {
        private LabelControl lblTip;
        private TextBox txtWords;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public ContrabandWordsView()
        {
            InitializeComponent();
            this.txtWords.Text = APIRequest.Category2Txt("ContrabandWords");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only whitespace at the two ends is trimmed; blank or repeated lines inside the text
            // are saved as typed.
            APIRequest.Category2Txt("ContrabandWords", this.txtWords.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTip = new LabelControl();
            this.txtWords = new TextBox();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblTip.Name = "lblTip";
            this.lblTip.Location = new System.Drawing.Point(12, 10);
            this.lblTip.Text = "每行一个违禁词：";
            this.txtWords.Location = new System.Drawing.Point(12, 30);
            this.txtWords.Multiline = true;
            this.txtWords.Name = "txtWords";
            this.txtWords.ScrollBars = ScrollBars.Vertical;
            this.txtWords.Size = new System.Drawing.Size(400, 260);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(236, 300);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 300);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 338);
            this.Controls.AddRange(new Control[] { this.lblTip, this.txtWords, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ContrabandWordsView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "违禁词设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
