/*
 * Keeps the login settings of the most recently logged-in user. GetLastLoginUser and SaveAutoLogin
 * both pick the Sys_user with the newest latestLoginTime, and SaveAutoLogin writes that user's
 * AutoLogin flag back by key.
 */
using Renrafen.ToolBox.Business.IDao;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.Dao
{
    /// <summary>
    /// 设置功能的访问数据库相关类
    /// </summary>
    internal class SetDao : Renrafen.ToolBox.Dao.BaseDao, ISetDao
    {
        /// <summary>
        /// 获取最后登录的用户
        /// </summary>
        public Sys_user GetLastLoginUser()
        {
            return Session.GetFristEntityByWhere<Sys_user>("1=1 order by latestLoginTime desc", null);
        }
        /// <summary>
        /// 保存自动登陆状态
        /// </summary>
        /// <param name="autoLogin">自动登陆状态</param>
        public void SaveAutoLogin(bool autoLogin)
        {
            // This is the same lookup as GetLastLoginUser, so the flag is stored on whichever user
            // logged in last; with no user row the method returns without saving.
            Sys_user user = Session.GetFristEntityByWhere<Sys_user>("1=1 order by latestLoginTime desc", null);

            if (user == null)
            {
                return;
            }

            user.AutoLogin = autoLogin;

            Session.UpdateByKey<Sys_user>(user);
        }
    }
}
