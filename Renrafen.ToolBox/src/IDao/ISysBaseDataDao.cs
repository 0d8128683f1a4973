/*
 * Data access contract for refreshing system base data. Each data kind has a last-update time that
 * is read and written by SysBaseDataTypeEnum. Entities are inserted or updated generically, and
 * rows flagged in a named delete field are removed.
 */
using System.Collections.Generic;
using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by SysBaseDataDao.
    /// </summary>
    internal interface ISysBaseDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        DateTime GetLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum);
        string GetLoginDomainName();
        /// <summary>
        /// The generic methods accept only BaseEntity types.
        /// </summary>
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;
        void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity;
        void UpdateUserShop(IList<Sys_shop> shopList);
        void UpdateUserPicDirectory(IList<Pic_directory> directoryList);
        void UpdateLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum, DateTime lastUpdateTime);
        /// <summary>
        /// The tool update methods each take the rows together with a list of codes.
        /// </summary>
        void UpdateToolProductSort(IList<Tool_productSort> dbPrdSortList, IList<string> codeList);
        void UpdateToolRel(IList<Tool_rel> dbRelList, IList<string> codeList);
        void UpdateToolSys(IList<Tool_SysInfo> sysList, IList<string> codeList);
        void DeleteToolProductWhichHasDel();
        void DeleteToolSortWhichHasDel();
        void SaveTool_pubScopUser(ApiClient.Upgrade.Tool_pubScopUser[] pubScopUsers);
    }
}
