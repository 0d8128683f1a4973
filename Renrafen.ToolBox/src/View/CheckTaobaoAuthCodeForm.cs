/*
 * Hosts a caller-supplied web browser for signing in to a store account, plus a box for pasting
 * the authorization code. The constructor copies the shop's user id and mall flag into public
 * properties. AuthCode is filled only when the user confirms with a non-blank code, and the dialog
 * then closes with OK. Level is never set here.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 淘宝授权：在浏览器中登录网店账号，把页面给出的授权码粘贴后确定
    /// </summary>
    internal class CheckTaobaoAuthCodeForm : XtraForm
    {
        private Sys_shop _shop = null;
        private LabelControl lblTip;
        private TextEdit txtAuthCode;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        /// <summary>
        /// The browser is created by the caller. Adding it to this form's controls means disposing
        /// the form also disposes the browser.
        /// </summary>
        public CheckTaobaoAuthCodeForm(MyWebBrowser webBrowser, Sys_shop shop, string tip)
        {
            _shop = shop;
            Text = "获取淘宝授权码 - " + shop.Name;
            ClientSize = new System.Drawing.Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;

            lblTip = new LabelControl();
            // When tip is null or empty, the label shows a default prompt naming the shop's
            // Username.
            lblTip.Text = string.IsNullOrEmpty(tip) ? "请用网店账号 " + shop.Username + " 登录，并把页面上的授权码粘贴到下面" : tip;
            lblTip.SetBounds(12, 8, 776, 20);
            webBrowser.SetBounds(12, 32, 776, 480);
            // All four anchors make the browser grow and shrink with the form. The code box and
            // buttons are anchored to the bottom, so they stay below it.
            webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtAuthCode = new TextEdit();
            txtAuthCode.SetBounds(12, 524, 614, 22);
            txtAuthCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(632, 522, 75, 25);
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(713, 522, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblTip, webBrowser, txtAuthCode, btnOk, btnCancel });
            CancelButton = btnCancel;

            UserId = shop.UserId;
            // Only an Istmall value of exactly 1 counts as a mall store.
            IsTMall = shop.Istmall == 1;
        }

        public long UserId { get; set; }

        public string AuthCode { get; set; }

        public bool IsTMall { get; set; }

        public int Level { get; set; }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // A box that is empty or only whitespace shows a message, and the dialog stays open.
            if (string.IsNullOrEmpty(txtAuthCode.Text.Trim()))
            {
                XtraMessageBox.Show("请粘贴授权码");
                return;
            }
            // The trimmed text is stored, so surrounding spaces from a paste are dropped.
            AuthCode = txtAuthCode.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
