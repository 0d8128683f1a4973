/*
 * Shop form contract shaped like the other shop views, plus a bool Turn property.
 */
namespace Renrafen.ToolBox.Business.IView.Shop
{
    using Renrafen.ToolBox.ViewEntity;
    using Renrafen.ToolBox.IPresenter;

    internal interface IShopMixPDDView : Renrafen.ToolBox.Common.IViewBase
    {
        #region 属性
        bool Turn { get; set; }
        /// <summary>
        /// Typed as the Taobao presenter from Renrafen.ToolBox.IPresenter, not a PDD-specific one.
        /// </summary>
        IShopTaobaoPresenter Presenter { get; set; }
        #endregion

        #region 方法
        void OnSaveSuc();
        void OnSaveFail(ShopViewEntity viewEntity);

        bool ShowViewForAddShop();
        bool ShowViewForEditShop(ShopViewEntity viewEntity);
        #endregion
    }
}
