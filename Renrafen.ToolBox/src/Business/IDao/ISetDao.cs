/*
 * Data access for settings: reads the last-login user and saves the auto-login flag.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.IDao
{
    /// <summary>
    /// Implemented by SetDao.
    /// </summary>
    internal interface ISetDao : Renrafen.ToolBox.Common.IDaoBase
    {
        Sys_user GetLastLoginUser();
        void SaveAutoLogin(bool autoLogin);
    }
}
