/*
 * Edits two user settings with checkboxes: whether 1688 items are fetched through the authorised
 * SSFX interface, and whether descriptions are taken from the web page. Both are loaded from user
 * config when the form is built. They are written back as boolean strings only when Save is
 * clicked, and Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 授权获取设置：1688 商品是否通过授权接口（SSFX）获取、是否从网页取描述
    /// </summary>
    public class CatchSetView : XtraForm
    {
        private CheckBox ckbUseSSFX;
        private CheckBox ckbGetDescFromWeb;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public CatchSetView()
        {
            InitializeComponent();
            this.ckbUseSSFX.Checked = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("useSSFX", "useSSFX", "useSSFX", ""));
            this.ckbGetDescFromWeb.Checked = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCatch", "Ali", "GetDescFromWeb", ""));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ToolServer.ConfigData.SetUserConfig("useSSFX", "useSSFX", "useSSFX", DataConvert.ToString(this.ckbUseSSFX.Checked));
            ToolServer.ConfigData.SetUserConfig("PddCatch", "Ali", "GetDescFromWeb", DataConvert.ToString(this.ckbGetDescFromWeb.Checked));
            // Setting DialogResult closes the dialog when it is shown modally, and tells the
            // caller that the settings were saved.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.ckbUseSSFX = new CheckBox();
            this.ckbGetDescFromWeb = new CheckBox();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.ckbUseSSFX.AutoSize = true;
            this.ckbUseSSFX.Location = new System.Drawing.Point(20, 20);
            this.ckbUseSSFX.Name = "ckbUseSSFX";
            this.ckbUseSSFX.Text = "1688商品通过授权接口获取";
            this.ckbGetDescFromWeb.AutoSize = true;
            this.ckbGetDescFromWeb.Location = new System.Drawing.Point(20, 50);
            this.ckbGetDescFromWeb.Name = "ckbGetDescFromWeb";
            this.ckbGetDescFromWeb.Text = "商品描述从网页获取";
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(150, 90);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 90);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 128);
            this.Controls.AddRange(new Control[] { this.ckbUseSSFX, this.ckbGetDescFromWeb, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CatchSetView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "授权获取设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
