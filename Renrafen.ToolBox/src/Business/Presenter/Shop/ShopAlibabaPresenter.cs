/*
 * Opens the shop add or edit view for one platform and handles the view's save callback. EditShop
 * copies a stored shop record into a view entity, decrypting its encrypted secret fields, and
 * shows it. The view then calls OnSave through its Presenter link, and OnSave validates with the
 * service before inserting or updating the shop.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Business.IService.Shop;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    class ShopAlibabaPresenter : IShopAlibabaPresenter
    {
        private IShopAlibabaView _shopAlibabaView = null;
        private IShopAlibabaService _shopAlibabaService = null;

        public ShopAlibabaPresenter(IShopAlibabaView shopAlibabaView, IShopAlibabaService shopAlibabaService)
        {
            _shopAlibabaView = shopAlibabaView;
            // The view needs this back reference to call OnSave and GetShopBySysIdAndAcount.
            _shopAlibabaView.Presenter = this;
            _shopAlibabaService = shopAlibabaService;
        }

        #region IShopAlibabaPresenter 成员

        public bool EditNewPDDShop(DbEntity.Sys_shop shop)
        {
            return false;
        }

        public bool RefreshPDDCookieNoCode(DbEntity.Sys_shop shop)
        {
            return false;
        }

        public bool EditOldPDDShop(DbEntity.Sys_shop shop)
        {
            return false;
        }

        public bool AddNewPddShop()
        {

            return false;
        }



        public bool EditShop(DbEntity.Sys_shop shop)
        {
            ToolBox.ViewEntity.ShopViewEntity viewEntity = new ToolBox.ViewEntity.ShopViewEntity();
            viewEntity.Acount = shop.Username;
            viewEntity.AppKey = shop.Appkey;
            viewEntity.AppSecret = shop.Appsecret;
            // Only non-empty values are decrypted, so a blank secret stays blank instead of being
            // passed to DecryptTo.
            if (!string.IsNullOrEmpty(viewEntity.AppSecret))
            {
                viewEntity.AppSecret = CommonUtil.RijndaelCrypt.DecryptTo(viewEntity.AppSecret);
            }
            viewEntity.AwsSecret = shop.Awssecret;        
            viewEntity.Remark = shop.Remark;
            viewEntity.ShopId = shop.Id;
            viewEntity.ShopName = shop.Name;
            viewEntity.StateInfo = "";
            viewEntity.SysId = shop.Sysid;
            viewEntity.SysImg = Tool.ToolServer.GetSysImg(shop.Sysid); 
            viewEntity.SysName = "阿里巴巴";
            viewEntity.AuthCode = shop.Authcode;
            if (!string.IsNullOrEmpty(viewEntity.AuthCode))
            {
                viewEntity.AuthCode = CommonUtil.RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
            }
            viewEntity.SsUserName = shop.Sszgusername;
            // The password, like the app secret and auth code, is stored encrypted and reaches the
            // view in plain form.
            viewEntity.SsPwd = shop.Password;
            if (!string.IsNullOrEmpty(viewEntity.SsPwd))
            {
                viewEntity.SsPwd = CommonUtil.RijndaelCrypt.DecryptTo(viewEntity.SsPwd);
            }

            viewEntity.R2_expires_in = shop.R2_expires_in;
            viewEntity.W2_expires_in = shop.W2_expires_in;
            
            // The method returns whatever the edit dialog reports back.
            return _shopAlibabaView.ShowViewForEditShop(viewEntity);
        }

        public bool AddShop()
        {
             return _shopAlibabaView.ShowViewForAddShop();
        }

        public void OnSave(ToolBox.ViewEntity.ShopViewEntity viewEntity)
        {
            // A null entity is ignored without calling the service or the view.
            if (viewEntity == null)
            {
                return;
            }

            // A non-empty message from CheckShop means the entity failed validation. The view is
            // told of the failure with the same entity, and nothing is written.
            string msg = _shopAlibabaService.CheckShop(viewEntity);
            if (!string.IsNullOrEmpty(msg))
            {
                _shopAlibabaView.OnSaveFail(viewEntity);
                return;
            }

            // The shop is inserted or updated only after the check passes, and only then is the
            // view told of success.
            _shopAlibabaService.InserOrUpdateShop(viewEntity);

            _shopAlibabaView.OnSaveSuc();

        }

        public DbEntity.Sys_shop GetShopBySysIdAndAcount(string acount)
        {
            return _shopAlibabaService.GetShopBySysIdAndAcount(acount);
        }

        #endregion
    }
}
