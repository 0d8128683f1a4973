/*
 * Shop form contract like IShopMixPDDView, adding a second presenter so the view talks to both the
 * shop presenter and an auth-code presenter.
 */
namespace Renrafen.ToolBox.Business.IView.Shop
{
    using Renrafen.ToolBox.ViewEntity;
    using Renrafen.ToolBox.IPresenter;
    using Renrafen.ToolBox.Business.IPresenter.Shop;

    internal interface IShopNewPDDView : Renrafen.ToolBox.Common.IViewBase
    {
        #region 属性
        bool Turn { get; set; }
        IShopTaobaoPresenter Presenter { get; set; }

        /// <summary>
        /// Set separately from Presenter; the view holds both references.
        /// </summary>
        IShopAuthCodePresenter ShopAuthCodePresenter { get; set; }
        #endregion

        #region 方法
        void OnSaveSuc();
        void OnSaveFail(ShopViewEntity viewEntity);

        bool ShowViewForAddShop();
        bool ShowViewForEditShop(ShopViewEntity viewEntity);
        #endregion
    }
}
