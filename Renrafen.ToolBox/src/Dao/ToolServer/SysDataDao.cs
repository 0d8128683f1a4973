/*
 * Reads platform channel rows (Sys_sysInfo) through the session inherited from BaseDao. It returns
 * either every row whose del column is 0, or one row by its key.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using DevExpress.XtraEditors;
using Shopee.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    class SysDataDao:BaseDao,ISysDataDao
    {
        /// <summary>
        /// 获取所有的渠道
        /// </summary>
        /// <returns></returns>
        public IList<Sys_sysInfo> GetSysInfos()
        {
            string where = "del={0}";
            // The {0} placeholder is filled from the argument array, so only rows with del equal
            // to 0 come back.
            IList<Sys_sysInfo> list = Session.GetEntityListByWhere<Sys_sysInfo>(where, new object[] { 0 });
            return list;
        }
        /// <summary>
        /// 获取平台渠道信息
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public Sys_sysInfo GetSysInfoById(int sysId)
        {
            // Looked up by key alone, without the del filter used in GetSysInfos.
            Sys_sysInfo entity = this.Session.GetEntityByKey<Sys_sysInfo>(sysId);            
            return entity;
        }
    }
}
