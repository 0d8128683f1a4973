/*
 * Stores and reads remembered login details in the local Sys_user table, reads configuration
 * values and sends a username and password to the login service. SaveLoginInfo stamps the login
 * time, which GetLastLoginUser sorts on to return the most recent user.
 */
using System;
using Renrafen.ToolBox.IDao;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Response.Login;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 登录Dao层
    /// </summary>
    class LoginDao : BaseDao, ILoginDao, IDaoBase
    {
        /// <summary>
        /// 保存登录信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="rememberPwd"></param>
        /// <param name="userPwd"></param>
        /// <param name="autoLogin"></param>
        public void SaveLoginInfo(string userName, bool rememberPwd, string userPwd,bool autoLogin)
        {
            // Upserts by user name: an unknown name gets a new row, otherwise every stored field
            // is overwritten.
            string where = "userName={0}";
            object[] values = new object[] { userName };
            Session ss = Session;
            Sys_user user = ss.GetFristEntityByWhere<Sys_user>(where, values);
            if (user == null)
            {
                user = new Sys_user();
                user.Username = userName;
                user.Rememberpwd = rememberPwd;
                user.Password = userPwd;
                // The current time makes this user the one GetLastLoginUser returns next.
                user.Latestlogintime = DateTime.Now;
                user.AutoLogin = autoLogin;

                ss.Insert<Sys_user>(user);
            }
            else
            {
                user.Username = userName;
                user.Rememberpwd = rememberPwd;
                user.Password = userPwd;
                user.Latestlogintime = DateTime.Now;
                user.AutoLogin = autoLogin;

                ss.UpdateByKey<Sys_user>(user);
            }
        }

        /// <summary>
        /// 获取最后登录的用户
        /// </summary>
        /// <returns></returns>
        public Sys_user GetLastLoginUser()
        {
            // "1=1" only carries the ORDER BY, so the first entity is the most recent login.
            return Session.GetFristEntityByWhere<Sys_user>("1=1 order by latestLoginTime desc", null);
        }

        /// <summary>
        /// 获取程序配置信息(来自配置文件的)
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        public string GetConfig(string sectionGroup, string section, string configKey)
        {
            // Reads from the configuration file, not from the database tables used by
            // GetSysConfig.
            return Renrafen.CommonUtil.AppConfig.GetConfig(sectionGroup, section, configKey);
        }

        /// <summary>
        /// 用账户名和密码登录系统
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <returns></returns>
        public LoginResponse LoginByPassword(string userName, string userPwd)
        {
            // Sends the credentials to the cached login domain and returns the service's response
            // as is, without checking it for errors.
            var request = new LoginRequest(LoginDomainName);
            request.UserName = userName;
            request.Password = userPwd;

            return request.GetResponse();
        }
    }
}
