namespace Renrafen.ToolBox.Business.IView
{
    /// <summary>
    /// 登录窗体枚举
    /// </summary>
    public enum LoginViewEnum
    {
        /// <summary>
        /// 通用登录窗体
        /// </summary>
        COMMON_LOGIN_VIEW = 0,

        /// <summary>
        /// 淘宝登录窗体
        /// </summary>
        TAOBAO_LOGIN_VIEW = 1
    }
}
