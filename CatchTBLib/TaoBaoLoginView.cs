using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace CatchTBLib
{
    /// <summary>
    /// 淘宝登录：打开淘宝登录页，登录后取得的全部 cookie 放在 _allCookie，取得时对话框返回 OK
    /// </summary>
    public class TaoBaoLoginView : XtraForm
    {
        public const string LoginUrl = "https://login.taobao.com/member/login.jhtml";

        public string _allCookie;

        private LabelControl lblTip;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;

        public TaoBaoLoginView()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            _allCookie = ToolServer.Pdd.Item.ShowTaobaoLoginWebView(LoginUrl, true);
            if (string.IsNullOrEmpty(_allCookie))
            {
                XtraMessageBox.Show("没有取得淘宝登录信息，请重新登录");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTip = new LabelControl();
            this.btnLogin = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblTip.Name = "lblTip";
            this.lblTip.Location = new System.Drawing.Point(20, 20);
            this.lblTip.Text = "抓取淘宝商品需要先登录淘宝账号";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Location = new System.Drawing.Point(20, 56);
            this.btnLogin.Size = new System.Drawing.Size(110, 26);
            this.btnLogin.Text = "登录淘宝";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 56);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 96);
            this.Controls.AddRange(new Control[] { this.lblTip, this.btnLogin, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TaoBaoLoginView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "淘宝登录";
            this.ResumeLayout(false);
        }
    }
}
