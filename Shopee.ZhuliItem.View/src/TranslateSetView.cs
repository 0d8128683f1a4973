/*
 * Dialog for the per-site translation switches and the Baidu translation credentials. The
 * constructor builds one checkbox per entry in Sites and loads every value from user config under
 * the PddCatch section. Save writes each checkbox back under its own Name, so each checkbox's Name
 * must stay equal to its config key. It also writes the trimmed credentials and sets DialogResult
 * to close the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 批量翻译设置：各站点抓取时是否翻译，以及百度翻译的账号
    /// </summary>
    public class TranslateSetView : XtraForm
    {
        /// <summary>
        /// 站点开关：配置键与显示名
        /// </summary>
        private static readonly string[][] Sites = {
            new string[] { "rdbTranslateTh", "泰国站" }, new string[] { "rdbTranslateId", "印尼站" },
            new string[] { "rdbTranslateVn", "越南站" }, new string[] { "rdbTranslateSg", "新加坡站" },
            new string[] { "rdbTranslateMy", "马来西亚站" }, new string[] { "rdbTranslateMx", "墨西哥站" },
            new string[] { "rdbTranslateBr", "巴西站" } };

        private FlowLayoutPanel flpSites;
        private LabelControl lblBaiDuId;
        private TextEdit txtBaiDuId;
        private LabelControl lblBaiDuSecret;
        private TextEdit txtBaiDuSecret;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public TranslateSetView()
        {
            InitializeComponent();
            foreach (string[] site in Sites)
            {
                CheckBox ckb = new CheckBox();
                ckb.Name = site[0];
                ckb.Text = site[1] + "翻译";
                ckb.Width = 130;
                // The site key is used as both the group and the name of the config entry.
                ckb.Checked = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCatch", site[0], site[0], ""));
                this.flpSites.Controls.Add(ckb);
            }
            this.txtBaiDuId.Name = "txtBaiDuId";
            this.txtBaiDuId.Text = ToolServer.ConfigData.GetUserConfig("PddCatch", "Translate", "BaiDuId", "");
            this.txtBaiDuSecret.Name = "txtBaiDuSecret";
            this.txtBaiDuSecret.Text = ToolServer.ConfigData.GetUserConfig("PddCatch", "Translate", "BaiDuSecret", "");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only CheckBox children are saved, each by its Name, which the constructor set to the
            // site key.
            foreach (Control c in this.flpSites.Controls)
            {
                CheckBox ckb = c as CheckBox;
                if (ckb != null)
                {
                    ToolServer.ConfigData.SetUserConfig("PddCatch", ckb.Name, ckb.Name, DataConvert.ToString(ckb.Checked));
                }
            }
            ToolServer.ConfigData.SetUserConfig("PddCatch", "Translate", "BaiDuId", this.txtBaiDuId.Text.Trim());
            ToolServer.ConfigData.SetUserConfig("PddCatch", "Translate", "BaiDuSecret", this.txtBaiDuSecret.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.flpSites = new FlowLayoutPanel();
            this.lblBaiDuId = new LabelControl();
            this.txtBaiDuId = new TextEdit();
            this.lblBaiDuSecret = new LabelControl();
            this.txtBaiDuSecret = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.flpSites.Location = new System.Drawing.Point(12, 12);
            this.flpSites.Name = "flpSites";
            this.flpSites.Size = new System.Drawing.Size(420, 90);
            this.lblBaiDuId.Name = "lblBaiDuId";
            this.lblBaiDuId.Location = new System.Drawing.Point(12, 115);
            this.lblBaiDuId.Text = "百度翻译APPID：";
            this.txtBaiDuId.Location = new System.Drawing.Point(130, 112);
            this.txtBaiDuId.Size = new System.Drawing.Size(300, 21);
            this.lblBaiDuSecret.Name = "lblBaiDuSecret";
            this.lblBaiDuSecret.Location = new System.Drawing.Point(12, 145);
            this.lblBaiDuSecret.Text = "百度翻译密钥：";
            this.txtBaiDuSecret.Location = new System.Drawing.Point(130, 142);
            this.txtBaiDuSecret.Size = new System.Drawing.Size(300, 21);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(256, 180);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 180);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 218);
            this.Controls.AddRange(new Control[] { this.flpSites, this.lblBaiDuId, this.txtBaiDuId, this.lblBaiDuSecret, this.txtBaiDuSecret, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TranslateSetView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量翻译设置";
            this.ResumeLayout(false);
        }
    }
}
