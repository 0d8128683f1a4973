/*
 * Every member forwards to the injected IShopAuthCodePresenter and returns its bool unchanged. The
 * class holds no state besides that reference.
 */
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 授权码网店的添加与编辑：交给授权码网店 presenter 与它的窗体
    /// </summary>
    class ShopTaobaoPresenter : IShopTaobaoPresenter
    {
        private IShopAuthCodePresenter _shopAuthCodePresenter = null;

        /// <summary>
        /// A null argument is stored as is, and every later call would then throw
        /// NullReferenceException.
        /// </summary>
        public ShopTaobaoPresenter(IShopAuthCodePresenter shopAuthCodePresenter)
        {
            _shopAuthCodePresenter = shopAuthCodePresenter;
        }

        #region IShopPresenter 成员

        public bool AddShop()
        {
            return _shopAuthCodePresenter.AddShop();
        }

        public bool AddNewPddShop()
        {
            return _shopAuthCodePresenter.AddNewPddShop();
        }

        public bool EditShop(Sys_shop shop)
        {
            return _shopAuthCodePresenter.EditShop(shop);
        }

        public bool EditNewPDDShop(Sys_shop shop)
        {
            return _shopAuthCodePresenter.EditNewPDDShop(shop);
        }

        public bool EditOldPDDShop(Sys_shop shop)
        {
            return _shopAuthCodePresenter.EditOldPDDShop(shop);
        }

        /// <summary>
        /// Forwarded like the rest; any refresh logic lives in the auth-code presenter.
        /// </summary>
        public bool RefreshPDDCookieNoCode(Sys_shop shop)
        {
            return _shopAuthCodePresenter.RefreshPDDCookieNoCode(shop);
        }

        #endregion
    }
}
