/*
 * Returns platform records by passing each call straight to the injected ISysDataDao. Results,
 * ordering and the not-found case are whatever the DAO gives back.
 */
using System.Collections.Generic;

using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Service.ToolServer
{
    class SysDataService : ISysDataService, IServiceBase
    {
        /// <summary>
        /// Set once by the constructor and only read afterwards. The class adds no caching, so
        /// every call reaches the DAO.
        /// </summary>
        private ISysDataDao _sysDataDao = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysDataDao"></param>
        public SysDataService(ISysDataDao sysDataDao)
        {
            this._sysDataDao = sysDataDao;
        }

        /// <summary>
        /// 获取平台信息
        /// </summary>
        /// <returns></returns>
        public IList<Sys_sysInfo> GetSysInfos()
        {
            return this._sysDataDao.GetSysInfos();
        }


        /// <summary>
        /// 获取平台信息
        /// </summary>
        /// <param name="sysId">平台ID</param>
        /// <returns></returns>
        public Sys_sysInfo GetSysInfoById(int sysId)
        {
            return this._sysDataDao.GetSysInfoById(sysId);
        }
    }
}
