/*
 * Persistence contract for downloaded category property data. Each kind of property record is
 * upserted through its own InsertOrUpdate method. Deletes are done either by sort id or by running
 * a list of SQL strings. Sys_downloadPropertyInfo is read by sort id and type and saved back
 * whole. DominName is read-only.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Implemented by DownloadOrUpdatePropertyDao.
    /// </summary>
    internal interface IDownloadOrUpdatePropertyDao : Renrafen.ToolBox.Common.IDaoBase
    {
        string DominName { get; }
        Sys_downloadPropertyInfo GetDownloadPropertyInfo(int sortId, int type);
        void SaveDownloadPropertyInfo(Sys_downloadPropertyInfo downloadPropertyInfo);
        void InsertOrUpdateProperty(Sys_sysProperty property);
        void InsertOrUpdateCustomProperty(Sys_customProperty customProperty);
        void InsertOrUpdatePropertyValue(Sys_sysPropertyValue propertyValue);
        void InsertOrUpdatePropertyRel(Sys_prdPropertyRel propertyRel);
        void InsertOrUpdatePropertyDefValue(Sys_productDefaultValue propertyDefValue);
        void DeletePropertyAndValue(int sortId);
        void InsertOrUpdateSysSortLog(Sp_sysSortLog sysSortLog);
        void DeleteDataBySql(IList<string> sqlList);
    }
}
