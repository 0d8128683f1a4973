using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IDao;
using Renrafen.ToolBox.Business.IService;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.Service
{
    /// <summary>
    /// 修改密码：检查输入后保存登录用户的新密码（加密保存）
    /// </summary>
    class PwdService : IPwdService
    {
        private IPwdDao _dao = null;

        public PwdService(IPwdDao dao)
        {
            _dao = dao;
        }

        /// <summary>
        /// Checks run in order, and the first failure sets msg and returns false. msg is always set
        /// on return.
        /// </summary>
        public bool Save(string oldPwd, string newPwd1, string newPwd2, out string msg)
        {
            if (string.IsNullOrEmpty(oldPwd))
            {
                msg = "请输入原密码";
                return false;
            }
            if (string.IsNullOrEmpty(newPwd1))
            {
                msg = "请输入新密码";
                return false;
            }
            // Exact, case-sensitive comparison. newPwd1 is known to be non-empty here.
            if (newPwd1 != newPwd2)
            {
                msg = "两次输入的新密码不一致";
                return false;
            }
            // Only the last logged-in user's password can be changed.
            Sys_user user = _dao.GetLastLoginUser();
            if (user == null)
            {
                msg = "没有登录用户";
                return false;
            }
            // 记住了密码时与保存的密码比较
            if (!string.IsNullOrEmpty(user.Password) && RijndaelCrypt.DecryptTo(user.Password) != oldPwd)
            {
                msg = "原密码不正确";
                return false;
            }
            // Stored with the same RijndaelCrypt used above to read the old password back.
            _dao.SaveNewPwd(user.Id, RijndaelCrypt.EncryptTo(newPwd1));
            msg = "密码修改成功";
            return true;
        }
    }
}
