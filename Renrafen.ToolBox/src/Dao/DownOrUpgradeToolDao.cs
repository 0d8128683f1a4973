/*
 * Reads a tool's product record and its locally stored version, and records version changes by
 * shifting the current version into the last-version slot. It also exposes the upgrade domain read
 * lazily by BaseDao.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 下载或者升级工具的Dao层
    /// </summary>
    class DownOrUpgradeToolDao : BaseDao, IDownOrUpgradeToolDao, IDaoBase
    {
        /// <summary>
        /// 根据工具code获取工具信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_productsInfo GetProduct(string toolCode)
        {
            // First product whose Code matches, or null when nothing matches.
            IList<Tool_productsInfo> list = Session.GetEntityListByWhere<Tool_productsInfo>("Code={0}", toolCode);
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

        /// <summary>
        /// 根据工具Code获取本地数据库保存的工具版本
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_version GetToolVer(string toolCode)
        {
            IList<Tool_version> list = Session.GetEntityListByWhere<Tool_version>("toolCode={0}", toolCode);
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

        /// <summary>
        /// 将当前工具版本往上升一级
        /// </summary>
        /// <remarks>由于每次是怀疑版本需要升级的时候才会调用该方法，这样就可以将上次版本设置为当前版本，当前版本设置为本次版本</remarks>
        public void InsertOrUpdateToolVersion(string toolCode, string curVersion)
        {
            // A null or empty tool code writes nothing.
            if (string.IsNullOrEmpty(toolCode))
            {
                return;
            }

            Tool_version ver = Session.GetFristEntityByWhere<Tool_version>("toolCode={0}", toolCode);
            // A tool with no version row starts with Lastver "0.00.00" and the given version as
            // current.
            if (ver == null)
            {
                ver = new Tool_version();
                ver.Toolcode = toolCode;
                ver.Lastver = "0.00.00";
                ver.Curver = curVersion;
                ver.Modifytime = DateTime.Now;

                Session.Insert<Tool_version>(ver);
            }
            else
            {
                // Shifts versions: with Curver "1.02.00" and curVersion "1.03.00", the row ends
                // with Lastver "1.02.00" and Curver "1.03.00"; calling again with the same version
                // makes both equal.
                ver.Lastver = ver.Curver;
                ver.Curver = curVersion;
                ver.Modifytime = DateTime.Now;

                Session.UpdateByKey<Tool_version>(ver);
            }
        }

        /// <summary>
        /// 升级域名
        /// </summary>
        public string UpgradeDomain
        {
            get { return UpgradeDomainName; }
        }
    }
}
