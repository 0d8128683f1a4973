/*
 * Serves the main window. Tool lookups, related tools and use counts go through the main DAO. The
 * toolbox version comes from the upgrade service. Shop deadlines are gathered from the shops held
 * by ToolServer.ShopData into a map from shop name to deadline.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 主窗体 service：工具目录、使用次数、工具箱版本、各店铺的订购到期日
    /// </summary>
    class MainService : IMainService, IServiceBase
    {
        private IMainDao _mainDao = null;
        private IUpgradeToolBoxService _upgradeToolBoxService = null;

        public MainService(IMainDao mainDao, IUpgradeToolBoxService upgradeToolBoxService)
        {
            _mainDao = mainDao;
            _upgradeToolBoxService = upgradeToolBoxService;
        }

        #region IMainService 成员

        public Tool_productsInfo GetToolByCode(string toolCode)
        {
            return _mainDao.GetToolByCode(toolCode);
        }

        public IList<Tool_rel> GetRelToolsByCode(string toolCode)
        {
            return _mainDao.GetRelToolsByCode(toolCode);
        }

        public void UpdateUseNumer(string toolCode)
        {
            _mainDao.UpdateUseNumer(toolCode);
        }

        /// <summary>
        /// 工具箱的当前版本，sysCode 为工具箱的产品编码（均来自升级配置）
        /// </summary>
        public string GetMainVer(out string sysCode)
        {
            string curVersion;
            string lastVersion;
            // Only the current version is returned; the last version from the same call is
            // discarded.
            sysCode = _upgradeToolBoxService.GetToolBoxCode(out curVersion, out lastVersion);
            return curVersion;
        }

        /// <summary>
        /// 店铺名称与其订购到期日
        /// </summary>
        public Dictionary<string, DateTime> GetShopDeadLines()
        {
            Dictionary<string, DateTime> deadLines = new Dictionary<string, DateTime>();
            IList<Sys_shop> shops = Tool.ToolServer.ShopData.GetShops();
            // A null shop list gives an empty map, never null.
            if (shops != null)
            {
                foreach (Sys_shop shop in shops)
                {
                    // Shops whose deadline is DateTime.MinValue are left out. A null name becomes
                    // the empty-string key, and when two shops share a name the later one
                    // overwrites the earlier. Three shops can therefore yield fewer than three
                    // entries.
                    if (shop.OrderDeadLine > DateTime.MinValue)
                        deadLines[shop.Name ?? string.Empty] = shop.OrderDeadLine;
                }
            }
            return deadLines;
        }

        #endregion
    }
}
