/*
 * Drives the shop settings page, which is exposed as a UserControl. Shops are added in general,
 * for given system ids, or through AddNewTBShop. Existing shops are viewed, edited, refreshed or
 * deleted by shopId. Both OnDelShop and DelShop take a shop id.
 */
using System.Windows.Forms;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ShopSetPresenter.
    /// </summary>
    internal interface IShopSetPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void SaveShop();
        UserControl ShopSetView { get; }
        void InitialView();
        bool AddNewShopBySys(int[] sysIds);
        bool AddNewShop();
        bool AddNewTBShop();
        void OnViewShop(int shopId);
        void EditNewPDDshop(int shopId);
        void EditOldPDDshop(int shopId);
        bool RefreshPDDCookieNoCode(int shopId);
        void OnDelShop(int shopId);
        void OnRefreshShop(int shopId);
        void OnToolsClick(string toolCode, string toolName);
        void DelShop(int shopId);
    }
}
