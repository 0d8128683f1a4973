/*
 * Data access contract for platform categories: children of a parent, optionally per shop, name
 * search, lookup by id, and ids of leaf categories.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by SelectPrdSortDao.
    /// </summary>
    internal interface ISelectPrdSortDao : Renrafen.ToolBox.Common.IDaoBase
    {
        IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId);
        IList<Sys_sysSort> GetSortList(int sysId, int parentId);
        IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey);
        Sys_sysSort GetSortById(int sortId);
        IList<int> GetAllSortIdWhichHasNoChild(int sysId);
    }
}
