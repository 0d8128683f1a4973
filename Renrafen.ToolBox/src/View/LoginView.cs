/*
 * A login dialog that hands the entered credentials and options to a LoginPresenter. It closes
 * with OK only when the presenter reports success; otherwise it stays open and shows the
 * presenter's error. The two check boxes are coupled so that auto-login always implies remembering
 * the password.
 */
using System;
using System.Windows.Forms;
using Renrafen.ToolBox.Presenter;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 登录窗体：用户名、密码、记住密码、自动登录
    /// </summary>
    internal class LoginView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The presenter is supplied through the constructor and used only by the login button.
        /// </summary>
        private LoginPresenter _presenter = null;

        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblPwd;
        private DevExpress.XtraEditors.TextEdit txtPwd;
        private CheckBox chkRememberPwd;
        private CheckBox chkAutoLogin;
        private DevExpress.XtraEditors.LabelControl lblErr;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public LoginView(LoginPresenter presenter)
        {
            _presenter = presenter;

            Text = "虾皮上货助理 - 登录";
            ClientSize = new System.Drawing.Size(340, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            lblUserName = new DevExpress.XtraEditors.LabelControl();
            lblUserName.Text = "用户名：";
            lblUserName.SetBounds(30, 28, 60, 20);
            txtUserName = new DevExpress.XtraEditors.TextEdit();
            txtUserName.SetBounds(95, 25, 210, 22);

            lblPwd = new DevExpress.XtraEditors.LabelControl();
            lblPwd.Text = "密　码：";
            lblPwd.SetBounds(30, 63, 60, 20);
            txtPwd = new DevExpress.XtraEditors.TextEdit();
            // UseSystemPasswordChar masks the characters typed into the password box.
            txtPwd.UseSystemPasswordChar = true;
            txtPwd.SetBounds(95, 60, 210, 22);

            chkRememberPwd = new CheckBox();
            chkRememberPwd.Text = "记住密码";
            chkRememberPwd.SetBounds(95, 92, 90, 22);
            // Unchecking remember-password also unchecks auto-login.
            chkRememberPwd.CheckedChanged += delegate { if (!chkRememberPwd.Checked) chkAutoLogin.Checked = false; };

            chkAutoLogin = new CheckBox();
            chkAutoLogin.Text = "自动登录";
            chkAutoLogin.SetBounds(195, 92, 90, 22);
            // Checking auto-login also checks remember-password. The two handlers cannot loop:
            // each one acts only in the direction that leaves the other box unchanged.
            chkAutoLogin.CheckedChanged += delegate { if (chkAutoLogin.Checked) chkRememberPwd.Checked = true; };

            lblErr = new DevExpress.XtraEditors.LabelControl();
            lblErr.AutoSize = false;
            lblErr.ForeColor = System.Drawing.Color.Red;
            lblErr.SetBounds(30, 122, 280, 36);

            btnLogin = new DevExpress.XtraEditors.SimpleButton();
            btnLogin.Text = "登录";
            btnLogin.SetBounds(149, 166, 75, 27);
            btnLogin.Click += new EventHandler(btnLogin_Click);

            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(230, 166, 75, 27);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblUserName, txtUserName, lblPwd, txtPwd, chkRememberPwd, chkAutoLogin, lblErr, btnLogin, btnCancel });
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The boxes are set in this order, so the coupling handlers can change the result. For
        /// example, rememberPwd false with autoLogin true ends with both checked.
        /// </summary>
        public void Initial(string userName, string userPwd, bool rememberPwd, bool autoLogin)
        {
            txtUserName.Text = userName;
            txtPwd.Text = userPwd;
            chkRememberPwd.Checked = rememberPwd;
            chkAutoLogin.Checked = autoLogin;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Refresh paints the status text and the disabled button before the synchronous login
            // call blocks the UI thread.
            lblErr.Text = "正在登录...";
            btnLogin.Enabled = false;
            Refresh();
            string errMsg;
            // The user name is trimmed but the password is passed exactly as typed.
            bool suc = _presenter.Login(txtUserName.Text.Trim(), txtPwd.Text, chkRememberPwd.Checked, chkAutoLogin.Checked, out errMsg);
            // The button is enabled again whether or not the login succeeds.
            btnLogin.Enabled = true;
            if (suc)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure the form stays open and shows the presenter's error message.
                lblErr.Text = errMsg;
            }
        }
    }
}
