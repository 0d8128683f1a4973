/*
 * Opens a multi-select dialog of a shop's own categories, preloaded from the service and preset
 * with defaultShopIds, and returns the view's list of chosen ids. It also serves the view's
 * requests to refresh the list or open a help page.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    class SelectShopSortsPresenter : ISelectShopSortsPresenter
    {
        private ISelectShopSortsService _service = null;
        private ISelectShopSortsView _view = null;

        public SelectShopSortsPresenter(ISelectShopSortsService service, ISelectShopSortsView view)
        {
            _service = service;
            _view = view;
            _view.Presenter = this;
        }

        #region ISelectShopSortsPresenter 成员

        public IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds)
        {
            // A non-positive shopId returns null without loading or showing anything, so callers
            // must handle null.
            if (shopId <= 0)
            {
                return null;
            }

            IList<ViewEntity.ShopSortViewEntity> shopSortList = _service.GetShopSortViewEntitys(shopId);

            return _view.InitialAndShowViewUseDialog(shopId, shopSortList,defaultShopIds);
          
        }

        #endregion

        #region ISelectShopSortsPresenter 成员

        public void OnOpenCannotFindSort()
        {
            string defaultUrl = AppConfig.GetConfig("AppConfig", "Url", "CannotFindCustomCatalog");
            // The URL from system config wins, and the AppConfig value is used only as its
            // default.
            string url = Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "FormBrowser",
                "CannotFindCustomCatalog", defaultUrl);
            // The current user's Sequence is appended as the secId parameter before the default
            // browser opens the URL.
            url = UrlUtil.AddParmToUrl(url, "secId", CurrentLoginUser.Sequence);
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public void OnRefreshSort(int shopId)
        {
            IList<Renrafen.ToolBox.ViewEntity.ShopSortViewEntity> shopSortList = _service.RefreshAndGetShopSortViewEntitys(shopId);

            // The service refreshes the categories before returning them, and the view then
            // replaces what it shows with the new list.
            _view.DisplayRefreshedSort(shopSortList);

        }

        #endregion
    }
}
