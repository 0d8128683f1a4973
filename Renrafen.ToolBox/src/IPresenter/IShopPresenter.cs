/*
 * Every method returns a bool. The edit and cookie-refresh methods take the Sys_shop to act on,
 * while the two add methods take nothing.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 网店的添加与编辑，按 ShopPresenterTypeEnum 的名称注册
    /// </summary>
    internal interface IShopPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        bool AddShop();
        bool AddNewPddShop();
        bool EditShop(Sys_shop shop);
        bool EditNewPDDShop(Sys_shop shop);
        bool EditOldPDDShop(Sys_shop shop);
        bool RefreshPDDCookieNoCode(Sys_shop shop);
    }
}
