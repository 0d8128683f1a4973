/*
 * Lets the user pick a product category in a modal view. The two Select methods open the dialog
 * for a system, the newer one also scoped to a shop, and return the int the view reports. While
 * the dialog is open, the view calls back the Get and Search methods to load categories by parent,
 * by name key or by id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    class SelectPrdSortPresenter : ISelectPrdSortPresenter
    {
        private ISelectPrdSortService _selectPrdSortService = null;
        private ISelectPrdSortView _selectPrdSortView = null;

        public SelectPrdSortPresenter(ISelectPrdSortService selectPrdSortService, ISelectPrdSortView selectPrdSortView)
        {
            _selectPrdSortService = selectPrdSortService;
            _selectPrdSortView = selectPrdSortView;
            _selectPrdSortView.Presenter = this;
        }
        #region ISelectPrdSortPresenter 成员

        public int SelectPrdSortNew(int sysId, int shopId)
        {

            return _selectPrdSortView.ShowUseDialogNew(sysId, shopId);
        }

        public int SelectPrdSort(int sysId)
        {

            return _selectPrdSortView.ShowUseDialog(sysId);
        }

        public IList<DbEntity.Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            return _selectPrdSortService.GetSortList(sysId, parentId);
        }

        /// <summary>
        /// This shop-scoped lookup pairs with SelectPrdSortNew, whose dialog also carries shopId.
        /// The service receives shopId alongside sysId and parentId.
        /// </summary>
        public IList<DbEntity.Sys_sysSort> GetSortListNew(int sysId, int parentId,int shopId)
        {
            return _selectPrdSortService.GetSortListNew(sysId, parentId, shopId);
        }

        public IList<DbEntity.Sys_sysSort> SearchSortList(int sysId, string sortNameKey)
        {
            return _selectPrdSortService.SearchSortList(sysId, sortNameKey);
        }


        public DbEntity.Sys_sysSort GetSortById(int sortId)
        {
            return _selectPrdSortService.GetSortById(sortId);
        }

        #endregion
    }
}
