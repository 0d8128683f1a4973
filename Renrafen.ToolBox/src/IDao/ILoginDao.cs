namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ApiClient.Response.Login;
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// Login data access: saved credentials, config lookup and password login.
    /// </summary>
    internal interface ILoginDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// rememberPwd and autoLogin are stored together with the user name and password.
        /// </summary>
        void SaveLoginInfo(string userName, bool rememberPwd, string userPwd, bool autoLogin);
        /// <summary>
        /// Returns the user saved by SaveLoginInfo on the last login.
        /// </summary>
        Sys_user GetLastLoginUser();

        /// <summary>
        /// 获取配置文件,不包含任何回车换行
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        string GetConfig(string sectionGroup, string section, string configKey);

        /// <summary>
        /// 密码登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <returns>登录响应</returns>
        LoginResponse LoginByPassword(string userName, string userPwd);
    }
}
