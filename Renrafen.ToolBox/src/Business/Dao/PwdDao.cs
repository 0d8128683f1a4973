/*
 * Reads and writes Sys_user rows for password changes through the Session inherited from BaseDao.
 * SaveNewPwd writes a new password keyed by user id, and GetLastLoginUser picks the user with the
 * latest login time.
 */
using Renrafen.ToolBox.Business.IDao;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.Dao
{
    /// <summary>
    /// 修改密码功能的访问数据库相关类
    /// </summary>
    internal class PwdDao : Renrafen.ToolBox.Dao.BaseDao, IPwdDao
    {
        /// <summary>
        /// 保存修改后的新密码
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="newPwd">新密码</param>
        public void SaveNewPwd(int userId, string newPwd)
        {
            // A fresh Sys_user carries only the id, the password and two login flags into
            // UpdateByKey. Both flags are set false, so saving a new password also turns off
            // automatic login and password remembering.
            Sys_user user = new Sys_user();
            user.Id = userId;
            user.Password = newPwd;
            user.AutoLogin = false;
            user.Rememberpwd = false;

            Session.UpdateByKey<Sys_user>(user, userId);
        }

        /// <summary>
        /// 获取最后登录的用户
        /// </summary>
        public Sys_user GetLastLoginUser()
        {
            // The "1=1" lets the order by clause follow a where; the first row is the user with
            // the most recent latestLoginTime.
            return Session.GetFristEntityByWhere<Sys_user>("1=1 order by latestLoginTime desc", null);
        }
    }
}
