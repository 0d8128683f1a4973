/*
 * Lets the user browse a source site in an embedded browser and collect page addresses. ShowPage
 * opens a home page chosen by sysName, and each Add click appends the current URL and a line break
 * to the text box. OK copies the box's text, including any user edits, into urlValue and closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 内置浏览器选商品：打开货源网站，把浏览到的商品页加入链接列表，确定后由 urlValue 取回
    /// </summary>
    public class WebView : XtraForm
    {
        private WebBrowser webBrowser1;
        private Panel panelBottom;
        private TextBox txtUrls;
        private SimpleButton btnAdd;
        private SimpleButton btnOk;

        public WebView()
        {
            InitializeComponent();
        }

        public string sysName { get; set; }

        /// <summary>
        /// 加入的商品链接，每行一个
        /// </summary>
        public string urlValue { get; set; }

        /// <summary>
        /// 按网站打开首页
        /// </summary>
        public void ShowPage()
        {
            string url = "https://www.taobao.com";
            // Any other sysName, null included, opens the Taobao home page.
            if (sysName == "1688") url = "https://www.1688.com";
            else if (sysName == "ZWD17") url = "https://www.17zwd.com";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Navigate(url);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Before any page has loaded, Url is null and Add does nothing.
            if (this.webBrowser1.Url != null)
            {
                this.txtUrls.AppendText(this.webBrowser1.Url.ToString() + Environment.NewLine);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            urlValue = this.txtUrls.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.panelBottom = new Panel();
            this.txtUrls = new TextBox();
            this.btnAdd = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.panelBottom.Controls.Add(this.txtUrls);
            this.panelBottom.Controls.Add(this.btnAdd);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(900, 90);
            this.txtUrls.Location = new System.Drawing.Point(8, 6);
            this.txtUrls.Multiline = true;
            this.txtUrls.Name = "txtUrls";
            this.txtUrls.ScrollBars = ScrollBars.Vertical;
            this.txtUrls.Size = new System.Drawing.Size(700, 78);
            this.btnAdd.Location = new System.Drawing.Point(716, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(170, 26);
            this.btnAdd.Text = "添加当前商品";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnOk.Location = new System.Drawing.Point(716, 44);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(170, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panelBottom);
            this.Name = "WebView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择商品";
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
