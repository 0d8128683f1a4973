/*
 * Lets the user log in to Taobao in a web view provided by the host, then stores the returned
 * cookie text in taobaoCookie.txt in the application directory. SaveTaobaoPresenter reads this
 * same file for each detail request. The label shows the file's last write time when the file
 * exists and not authorised otherwise; it refreshes on open and after each successful login.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 淘宝抓取服务授权：登录淘宝取得 cookie，保存到 taobaoCookie.txt 供抓取淘宝商品使用
    /// </summary>
    public class CatchTaoBaoServer : XtraForm
    {
        private LabelControl lblState;
        private SimpleButton btnLogin;
        private SimpleButton btnClose;

        public CatchTaoBaoServer()
        {
            InitializeComponent();
            ShowState();
        }

        private string CookiePath
        {
            get { return AppConfig.CurrentDomainDirectory + "taobaoCookie.txt"; }
        }

        private void ShowState()
        {
            // The state depends only on whether the file exists, not on whether the cookie is
            // still accepted.
            this.lblState.Text = File.Exists(CookiePath) ? "已授权（" + File.GetLastWriteTime(CookiePath).ToString("yyyy-MM-dd HH:mm") + "）" : "未授权";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string cookie = ToolServer.Pdd.Item.ShowTaobaoLoginWebView("https://login.taobao.com/member/login.jhtml", true);
            // An empty result leaves any existing cookie file as it was.
            if (string.IsNullOrEmpty(cookie))
            {
                XtraMessageBox.Show("没有取得淘宝登录信息，请重新登录");
                return;
            }
            // Overwrites the previous cookie rather than appending to it.
            File.WriteAllText(CookiePath, cookie, Encoding.UTF8);
            ShowState();
            XtraMessageBox.Show("淘宝抓取服务授权成功");
        }

        private void InitializeComponent()
        {
            this.lblState = new LabelControl();
            this.btnLogin = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblState.Location = new System.Drawing.Point(20, 24);
            this.lblState.Name = "lblState";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Location = new System.Drawing.Point(20, 60);
            this.btnLogin.Size = new System.Drawing.Size(120, 26);
            this.btnLogin.Text = "登录淘宝授权";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(200, 60);
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(304, 100);
            this.Controls.AddRange(new Control[] { this.lblState, this.btnLogin, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CatchTaoBaoServer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "淘宝抓取服务授权";
            this.ResumeLayout(false);
        }
    }
}
