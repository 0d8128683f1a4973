/*
 * Returns the picked sort's id as an int. Sorts are browsed level by level through parentId,
 * searched by a name key, or fetched by id. The New variants add a shop id.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by SelectPrdSortPresenter.
    /// </summary>
    internal interface ISelectPrdSortPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        int SelectPrdSortNew(int sysId, int shopId);
        int SelectPrdSort(int sysId);
        IList<DbEntity.Sys_sysSort> GetSortList(int sysId, int parentId);
        IList<DbEntity.Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId);
        IList<DbEntity.Sys_sysSort> SearchSortList(int sysId, string sortNameKey);
        DbEntity.Sys_sysSort GetSortById(int sortId);
    }
}
