/*
 * Data access contract like the system base data one, but keyed by table-name strings instead of
 * an enum. It can delete by key or by delete field, and can clear category relations.
 */
using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by ToolBaseDataDao.
    /// </summary>
    internal interface IToolBaseDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        DateTime GetLastUpdateTime(string tableName);
        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);
        string GetLoginDomainName();
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;
        void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity;
        void DeleteDataByKey<T>(string keyValue) where T : BaseEntity;
        /// <summary>
        /// Unlike the generic overload above, this one names the table directly.
        /// </summary>
        void DeleteDataWhichHasDel(string tableName, string delFieldName);
        void ClearUserSortRel();
    }
}
