/*
 * Reads and writes the application settings shown in the settings dialog. Most values live in the
 * user configuration store, addressed by section group, section and key, with a string default for
 * first use, and they are parsed again on every read. The auto-login flag instead goes through
 * ISetDao against the last logged-in user. GetSetViewEntity gathers the current values into one
 * nested view object, and SaveSetViewEntity writes the edited values back through the same
 * properties.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 软件设置服务类
    /// </summary>
    internal class SetService : ISetService, IServiceBase
    {
        private ISetDao _dao = null;

        public SetService(ISetDao dao)
        {
            _dao = dao;
        }

        public SetViewEntity GetSetViewEntity()
        {
            // The child views are attached before they are filled; they are the same objects, so
            // the order does not change the result.
            ExitAppViewEntity exitApp = new ExitAppViewEntity();
            BackDataViewEntity backData = new BackDataViewEntity();
            PicSetDataViewEntity picSetData = new PicSetDataViewEntity();
            SetViewEntity setViewEntity = new SetViewEntity();

            setViewEntity.ExitApp = exitApp;
            setViewEntity.BackData = backData;
            setViewEntity.PicSetData = picSetData;

            exitApp.SelectOpe = SelectOpeWhenExit;
            exitApp.NoRemindNextTime = NoRemindNextTimeWhenExit;

            backData.AlertBackWhenExit = AlertBackWhenExit;
            backData.Interval = AlertBackWhenExitInterval;

            picSetData.DownloadSeepUp = DownloadSeepUp;
            picSetData.KeepHighQuality = KeepHighQuality;
            picSetData.SaveInOneDirectory = SaveInOneDirectory;

            setViewEntity.AutoLogin = AutoLogin;

            return setViewEntity;
        }

        public void SaveSetViewEntity(SetViewEntity setViewEntity)
        {
            // A null view is ignored; a null ExitApp or BackData skips only that group.
            if (setViewEntity == null)
            {
                return;
            }

            ExitAppViewEntity exitApp = setViewEntity.ExitApp;
            if (exitApp != null)
            {
                NoRemindNextTimeWhenExit = exitApp.NoRemindNextTime;
                SelectOpeWhenExit = exitApp.SelectOpe;
            }

            BackDataViewEntity backData = setViewEntity.BackData;
            if (backData != null)
            {
                AlertBackWhenExit = backData.AlertBackWhenExit;
                AlertBackWhenExitInterval = backData.Interval;
            }

            // Picture settings are not written by this method; it saves only the exit, backup and
            // auto-login values.
            AutoLogin = setViewEntity.AutoLogin;
        }

        public bool AutoLogin
        {
            get
            {
                // With no previous login user, auto-login reads as off.
                Sys_user user = _dao.GetLastLoginUser();
                if (user == null)
                {
                    return false;
                }
                return user.AutoLogin;
            }
            set
            {
                _dao.SaveAutoLogin(value);
            }
        }

        public bool KeepHighQuality
        {
            get
            {
                return DataConvert.ToBoolean(GetUserConfig("AppConfig", "PicSet", "KeepHighQuality", "false"));
            }
            set
            {
                // Stored in lowercase, for example "true", while the Basic-group setters below
                // store value.ToString() unchanged.
                SetUserConfig("AppConfig", "PicSet", "KeepHighQuality", value.ToString().ToLower());
            }
        }

        public bool DownloadSeepUp
        {
            get
            {
                // Defaults to on when the key is absent, unlike the other two picture settings.
                return DataConvert.ToBoolean(GetUserConfig("AppConfig", "PicSet", "DownloadSeepUp", "true"));
            }
            set
            {
                SetUserConfig("AppConfig", "PicSet", "DownloadSeepUp", value.ToString().ToLower());
            }
        }

        public bool SaveInOneDirectory
        {
            get
            {
                return DataConvert.ToBoolean(GetUserConfig("AppConfig", "PicSet", "SaveInOneDirectory", "false"));
            }
            set
            {
                SetUserConfig("AppConfig", "PicSet", "SaveInOneDirectory", value.ToString().ToLower());
            }
        }

        public int SelectOpeWhenExit
        {
            get
            {
                // An int code for the exit choice, 0 when it has never been saved.
                return DataConvert.ToInt(GetUserConfig("Basic", "ExitApp", "selectOpe", "0"));
            }
            set
            {
                SetUserConfig("Basic", "ExitApp", "selectOpe", value.ToString());
            }
        }

        public bool NoRemindNextTimeWhenExit
        {
            get
            {
                return DataConvert.ToBoolean(GetUserConfig("Basic", "ExitApp", "noRemindNextTime", "false"));
            }
            set
            {
                SetUserConfig("Basic", "ExitApp", "noRemindNextTime", value.ToString());
            }
        }

        public bool AlertBackWhenExit
        {
            get
            {
                return DataConvert.ToBoolean(GetUserConfig("Basic", "BackData", "alertBack", "true"));
            }
            set
            {
                SetUserConfig("Basic", "BackData", "alertBack", value.ToString());
            }
        }

        public int AlertBackWhenExitInterval
        {
            get
            {
                // Defaults to 7 when the key has never been written.
                return DataConvert.ToInt(GetUserConfig("Basic", "BackData", "alertBackInterval", "7"));
            }
            set
            {
                SetUserConfig("Basic", "BackData", "alertBackInterval", value.ToString());
            }
        }

        /// <summary>
        /// Every property read and write goes through ToolServer.ConfigData, so this class caches
        /// nothing.
        /// </summary>
        private string GetUserConfig(string sectionGroup, string section, string configKey, string defautValue)
        {
            return Tool.ToolServer.ConfigData.GetUserConfig(sectionGroup, section, configKey, defautValue);
        }

        private void SetUserConfig(string sectionGroup, string section, string configKey, string value)
        {
            Tool.ToolServer.ConfigData.SetUserConfig(sectionGroup, section, configKey, value);
        }
    }
}
