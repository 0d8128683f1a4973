/*
 * Refreshes the tool base data named by the caller, one type at a time. The only type handled is
 * UserSortRel, which is tied to the user last recorded in user config. When that stored user
 * differs from the current login, the local relations are cleared and the new user name is saved.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 工具所需的基础数据。用户类目关系（sys_userSortRel）属于登录用户，
    /// 换了用户登录时清除上一个用户的关系，并清除其同步时间以便重新取得。
    /// </summary>
    class ToolBaseDataService : IToolBaseDataService, IServiceBase
    {
        private IToolBaseDataDao _toolBaseDataDao = null;

        public ToolBaseDataService(IToolBaseDataDao toolBaseDataDao)
        {
            _toolBaseDataDao = toolBaseDataDao;
        }

        public void UpdateToolBaseData(IList<ToolBaseDataTypeEnum> baseDataTypeList)
        {
            // Each type gets its own try block, so a failure or an unsupported type is logged and
            // the loop moves on to the next type.
            foreach (ToolBaseDataTypeEnum type in baseDataTypeList)
            {
                try
                {
                    switch (type)
                    {
                        case ToolBaseDataTypeEnum.UserSortRel:
                            // The default is an empty string, so on a first run the names differ
                            // for any non-empty user name, and the relations are cleared.
                            string lastUser = Tool.ToolServer.ConfigData.GetUserConfig("ToolBaseData", "UserSortRel", "UserName", string.Empty);
                            if (lastUser != CurrentLoginUser.UserName)
                            {
                                // The relations are cleared before the new name is saved. If the
                                // clear throws, the old name stays in config and the clear is
                                // retried on the next call.
                                _toolBaseDataDao.ClearUserSortRel();
                                Tool.ToolServer.ConfigData.SetUserConfig("ToolBaseData", "UserSortRel", "UserName", CurrentLoginUser.UserName);
                            }
                            break;
                        default:
                            // Any type without a case lands here. The exception is caught just
                            // below and only logged.
                            throw new Exception("未实现" + type + "数据的更新");
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("更新工具基础数据" + type + "时出现异常", ex);
                }
            }
        }
    }
}
