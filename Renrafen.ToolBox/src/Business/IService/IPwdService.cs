/*
 * Saves a password change from the old password and the new one entered twice, reporting the
 * outcome through msg.
 */
namespace Renrafen.ToolBox.Business.IService
{
    /// <summary>
    /// 修改密码
    /// </summary>
    internal interface IPwdService : Renrafen.ToolBox.Common.IServiceBase
    {
        bool Save(string oldPwd, string newPwd1, string newPwd2, out string msg);
    }
}
