/*
 * LoginUseForm loads the last login user, decrypts the stored password only when it was
 * remembered, and tries a silent login when auto login is set. If that is not possible or fails,
 * it shows LoginView prefilled with those values and constructed with this presenter. Login checks
 * for empty input, sends the MD5 of the password, and on success fills CurrentLoginUser and
 * GatherBaseInfo before saving the login info.
 */
using System;
using System.Windows.Forms;
using Renrafen.ApiClient.Response.Login;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 登录：带出最后登录的用户，记住密码时自动登录可跳过登录窗体；登录成功后记下当前用户（及使用统计的账号）和本次的序列号
    /// </summary>
    class LoginPresenter : ILoginPresenter
    {
        private ILoginDao _loginDao = null;

        public LoginPresenter(ILoginDao loginDao)
        {
            _loginDao = loginDao;
        }

        public bool LoginUseForm()
        {
            string userName = string.Empty;
            string userPwd = string.Empty;
            bool rememberPwd = false;
            bool autoLogin = false;
            // Null when nobody has logged in before; the fields then stay empty or false and the
            // form opens blank.
            Sys_user lastUser = _loginDao.GetLastLoginUser();
            if (lastUser != null)
            {
                userName = lastUser.Username;
                rememberPwd = lastUser.Rememberpwd;
                autoLogin = lastUser.AutoLogin;
                // With remember off or no stored password, userPwd stays empty, and that alone
                // prevents auto login.
                if (rememberPwd && !string.IsNullOrEmpty(lastUser.Password))
                {
                    userPwd = RijndaelCrypt.DecryptTo(lastUser.Password);
                }
            }

            string errMsg;
            // Login runs only when all three checks pass; the errMsg from a failed silent login is
            // dropped and the form is shown instead.
            if (autoLogin && rememberPwd && !string.IsNullOrEmpty(userPwd)
                && Login(userName, userPwd, rememberPwd, autoLogin, out errMsg))
            {
                return true;
            }

            using (LoginView view = new LoginView(this))
            {
                view.Initial(userName, userPwd, rememberPwd, autoLogin);
                // Success is signalled only by the dialog returning OK.
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// 用户名和密码登录，成功时保存登录信息（记住密码时密码加密保存）
        /// </summary>
        public bool Login(string userName, string userPwd, bool rememberPwd, bool autoLogin, out string errMsg)
        {
            errMsg = string.Empty;
            // Empty input is rejected before any call to the dao.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPwd))
            {
                errMsg = "请输入用户名和密码";
                return false;
            }
            // Only the MD5 hash of the password is sent.
            LoginResponse response = _loginDao.LoginByPassword(userName, MD5Crypt.Encrypt(userPwd));
            if (response == null || response.IsError)
            {
                // A null response or an empty ErrorMessage gives the plain failure text; otherwise
                // the server message is appended after the colon.
                errMsg = response == null || string.IsNullOrEmpty(response.ErrorMessage) ? "登录失败" : "登录失败：" + response.ErrorMessage;
                return false;
            }
            CurrentLoginUser.UserName = userName;
            CurrentLoginUser.Sequence = response.Sequence;
            CurrentLoginUser.UserId = response.UserId;
            Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.AdminName = userName;
            // The same hash that was sent to the dao is stored here.
            Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.AdminPwd = MD5Crypt.Encrypt(userPwd);
            Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.LoginId = response.UserId;
            // When the password is not remembered, an empty string is passed in its place.
            _loginDao.SaveLoginInfo(userName, rememberPwd, rememberPwd ? RijndaelCrypt.EncryptTo(userPwd) : string.Empty, autoLogin);
            return true;
        }
    }
}
