/*
 * Mirrors ISelectPrdSortPresenter's four lookups with identical signatures: children of a parent,
 * the shop-aware New variant, a name-key search, and a fetch by id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by SelectPrdSortService.
    /// </summary>
    internal interface ISelectPrdSortService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId);
        IList<Sys_sysSort> GetSortList(int sysId, int parentId);
        IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey);
        Sys_sysSort GetSortById(int sortId);
    }
}
