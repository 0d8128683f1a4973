/*
 * Extends the shop presenter with saving a filled ShopViewEntity and with finding a local shop by
 * an account string.
 */
namespace Renrafen.ToolBox.Business.IPresenter.Shop
{
    /// <summary>
    /// Implemented by ShopAlibabaPresenter.
    /// </summary>
    internal interface IShopAlibabaPresenter : Renrafen.ToolBox.IPresenter.IShopPresenter
    {
        void OnSave(ToolBox.ViewEntity.ShopViewEntity viewEntity);
        DbEntity.Sys_shop GetShopBySysIdAndAcount(string acount);
    }
}
