/*
 * Data access for passwords: saves a new password for a user id and reads the last-login user.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.IDao
{
    /// <summary>
    /// Implemented by PwdDao.
    /// </summary>
    internal interface IPwdDao : Renrafen.ToolBox.Common.IDaoBase
    {
        void SaveNewPwd(int userId, string newPwd);
        Sys_user GetLastLoginUser();
    }
}
