/*
 * Collects product links in a text box, either typed in or appended one per pick from the browse
 * window. On OK, CatchUrl gets the trimmed text plus a trailing newline.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 获取淘宝商品链接：在浏览器中选商品，或直接粘贴链接，确定后由 CatchUrl 取回
    /// </summary>
    public class GetTBItemView : XtraForm
    {
        private TextBox txtUrls;
        private SimpleButton btnBrowse;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private string _sysName;

        public GetTBItemView(string sysName)
        {
            _sysName = sysName;
            InitializeComponent();
        }

        /// <summary>
        /// 选中的商品链接，每行一个
        /// </summary>
        public string CatchUrl { get; set; }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Any _sysName other than "TB" opens the 1688 start page; a null or empty result adds
            // nothing to the box.
            string url = ToolServer.Pdd.Item.ShowCatchItemWebView(_sysName == "TB" ? "https://www.taobao.com" : "https://www.1688.com");
            if (!string.IsNullOrEmpty(url))
            {
                this.txtUrls.AppendText(url + Environment.NewLine);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.txtUrls.Text.Trim() == "")
            {
                XtraMessageBox.Show("请先选择或输入商品链接");
                return;
            }
            // Trim drops the last line break, and the appended newline restores it, so the last
            // link ends with a line break like the others.
            CatchUrl = this.txtUrls.Text.Trim() + Environment.NewLine;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtUrls = new TextBox();
            this.btnBrowse = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.txtUrls.Location = new System.Drawing.Point(12, 12);
            this.txtUrls.Multiline = true;
            this.txtUrls.Name = "txtUrls";
            this.txtUrls.ScrollBars = ScrollBars.Vertical;
            this.txtUrls.Size = new System.Drawing.Size(520, 240);
            this.btnBrowse.Location = new System.Drawing.Point(12, 262);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 26);
            this.btnBrowse.Text = "浏览选择商品";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOk.Location = new System.Drawing.Point(356, 262);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 300);
            this.Controls.Add(this.txtUrls);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "GetTBItemView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "获取商品链接";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
