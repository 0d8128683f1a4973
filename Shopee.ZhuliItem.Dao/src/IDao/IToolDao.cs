/*
 * Declares generic entity upsert and cleanup, per-table last-update times, upload record counts
 * and trimming, and creation of the tool's database tables.
 */
using System;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.IDao
{
    /// <summary>
    /// 常用工具数据访问
    /// </summary>
    public interface IToolDao
    {
        void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity;
        /// <summary>
        /// The generic overload names the table through the entity type T; the next overload takes
        /// the table name as a string.
        /// </summary>
        void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity, new();
        void DeleteDataWhichHasDel(string tableName, string delFieldName);
        DateTime GetLastUpdateTime(string tableName);
        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);
        string GetLoginDomainName();
        void UpdateShipTemplateName();
        string GetUpdateSql();
        int GetUploadInfoCount();
        void deleteUploadInfo(int deleteNums);
        void CreateSpFailLocalPic();
        void CreateToolDb();
    }
}
