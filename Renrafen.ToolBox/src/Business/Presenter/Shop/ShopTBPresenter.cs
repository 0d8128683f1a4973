/*
 * Presenter for the shop dialog behind IShopTBView. The constructor links it to the view. It opens
 * the view for adding, or for editing after building a ShopViewEntity from a Sys_shop row. It
 * handles the view's OnSave by validating through IShopTBService, then either storing the shop or
 * sending the error back. The members EditNewPDDShop, RefreshPDDCookieNoCode, EditOldPDDShop and
 * AddNewPddShop return false without opening any view.
 */
using Shopee.Common.IPresenter;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
   class ShopTBPresenter : IShopTBPresenter
    {
       IShopTBView _ShopTBView = null;
       IShopTBService _ShopTBService = null;
       public ShopTBPresenter(IShopTBView ShopTBView, IShopTBService ShopTBService)
       {
           _ShopTBView = ShopTBView;
           // Back-reference the view uses to reach this presenter, set before any dialog can open.
           _ShopTBView.Presenter = this;
           _ShopTBService = ShopTBService;
       }
       public bool EditNewPDDShop(Sys_shop shop)
       {
           return false;
       }

       public bool RefreshPDDCookieNoCode(Sys_shop shop)
       {
           return false;
       }

       public bool EditOldPDDShop(Sys_shop shop)
       {
           return false;
       }

       public bool AddNewPddShop()
       {
           return false;
       }

       public bool AddShop()
       {
           return this._ShopTBView.ShowViewForAddShop();
       }
       public bool EditShop(Sys_shop shop)
       {
           // Same field mapping as the PDD edits in ShopAuthCodePresenter; only the SysName label
           // differs. AppSecret and AuthCode are decrypted only when non-empty.
           ShopViewEntity viewEntity = new ShopViewEntity();
           viewEntity.Acount = shop.Username;
           viewEntity.AppKey = shop.Appkey;
           viewEntity.AppSecret = shop.Appsecret;
           if (!string.IsNullOrEmpty(viewEntity.AppSecret))
           {
               viewEntity.AppSecret = RijndaelCrypt.DecryptTo(viewEntity.AppSecret);
           }
           viewEntity.AwsSecret = shop.Awssecret;
           viewEntity.Remark = shop.Remark;
           viewEntity.ShopId = shop.Id;
           viewEntity.ShopName = shop.Name;
           viewEntity.StateInfo = "";
           viewEntity.SysId = shop.Sysid;
           viewEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shop.Sysid);
           viewEntity.SysName = "淘宝/天猫";
           viewEntity.AuthCode = shop.Authcode;
           if (!string.IsNullOrEmpty(viewEntity.AuthCode))
           {
               viewEntity.AuthCode = RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
           }
           return this._ShopTBView.ShowViewForEditShop(viewEntity);
       }
       ///<summary>
       ///保存
       ///</summary> 
       public void OnSave(ShopViewEntity viewEntity)
       {
           if (viewEntity == null)
           {
               return;
           }
           string msg = this._ShopTBService.CheckShop(viewEntity);
           if (!string.IsNullOrEmpty(msg))
           {
               // No phone-code check is offered.
               object obj = null;
               // The message is written only when it differs from the entity's current error, so
               // repeating a save with the same failure leaves the error as it is. The ref output
               // of GetError is not read afterwards.
               if (viewEntity.GetError(ref obj) != msg)
               {
                   viewEntity.SetErrInfo(msg, null);
               }
               this._ShopTBView.OnSaveFail(viewEntity);
           }
           else
           {
               // Success always reaches OnSaveSuc here; there is no IsLast check as in
               // ShopAuthCodePresenter.
               this._ShopTBService.InserOrUpdateShop(viewEntity);
               _ShopTBView.OnSaveSuc();
           }
       }
    }
}
