/*
 * Connects the shop add and edit dialog behind IShopNewPDDView with the checks and storage in
 * IShopTaobaoService. The constructor registers itself with the view, and the view later calls
 * OnSave with the edited ShopViewEntity. The Add and Edit methods open the view modally and return
 * whatever it reports. Before showing the view, the Edit methods copy a Sys_shop row into a new
 * ShopViewEntity. OnSave asks the service to validate the shop, may loop through a phone-code
 * dialog, and then stores the shop and tells the view whether saving worked.
 */
using System;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.View;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    class ShopAuthCodePresenter : IShopAuthCodePresenter
    {
        IShopNewPDDView _shopNewPDDView = null;
        IShopTaobaoService _shopTaobaoService = null;
        public ShopAuthCodePresenter(IShopNewPDDView shopNewPDDView, IShopTaobaoService shopTaobaoService)
        {
            _shopNewPDDView = shopNewPDDView;
            // Gives the view a reference back to this presenter. It is set once, here, before any
            // Add or Edit method can open the view.
            _shopNewPDDView.ShopAuthCodePresenter = this;
            _shopTaobaoService = shopTaobaoService;
        }
        public bool AddShop()
        {
            // The view's own result is passed straight back; no shop data is prepared for an add.
            bool isOk = this._shopNewPDDView.ShowViewForAddShop();
            return isOk;
        }

        /// <summary>
        /// 新增店铺
        /// </summary>
        public bool AddNewPddShop() 
        {
            // Opens the same add dialog as AddShop and returns the same result.
            bool isOk = this._shopNewPDDView.ShowViewForAddShop();
            return isOk;
        }
        public bool RefreshPDDCookieNoCode(Sys_shop shop)
        {
            return false;
        }
        public bool EditShop(Sys_shop shop)
        {
            // Copies nearly every stored field, including tokens and expiry values. EditNewPDDShop
            // and EditOldPDDShop copy a smaller set.
            ShopViewEntity viewEntity = new ShopViewEntity();

            viewEntity.Is_cnsc = shop.Is_cnsc;
            viewEntity.Is_cb = shop.Is_cb;
            viewEntity.Is_sip = shop.Is_sip;
            viewEntity.Merchant_name = shop.Merchant_name;
            viewEntity.Currency = shop.Currency;
            viewEntity.Status = shop.Status;
            viewEntity.Region = shop.Region;

            // AppSecret and AuthCode are handed over as stored, with no RijndaelCrypt decryption.
            // The two PDD edit methods decrypt them.
            viewEntity.AppSecret = shop.Appsecret;
            viewEntity.AwsSecret = shop.Awssecret;
            viewEntity.R2_expires_in = shop.R2_expires_in;
            viewEntity.W2_expires_in = shop.W2_expires_in;
            viewEntity.Access_token_shop = shop.Access_token_shop;
            viewEntity.Refresh_token_shop = shop.Refresh_token_shop;
            viewEntity.R2_expires_in_shop = shop.R2_expires_in_shop;
            viewEntity.CrtDate = shop.Crtdate;
            viewEntity.ShopeeShopId = shop.ShopeeShopId;
            viewEntity.ShopeeShopName = shop.ShopeeShopName;
            viewEntity.AppKey = shop.Appkey;
            viewEntity.ProcessName = shop.Processname;
            viewEntity.OrderVer = shop.OrderVer;
            viewEntity.Remark = shop.Remark;
            viewEntity.ProcessId = shop.Processid;
            viewEntity.UseApi = shop.UseApi;
            viewEntity.IsDefault = shop.Isdefault;
            viewEntity.AssignState = shop.Assignstate;
            viewEntity.ShopId = shop.Id;
            viewEntity.Acount = shop.Username;
            viewEntity.ShopName = shop.Name;
            viewEntity.AuthCode = shop.Authcode;
            viewEntity.StateInfo = "";
            viewEntity.SysId = shop.Sysid;
            // The image comes from ToolServer.GetSysImg for the shop's Sysid, while SysName is a
            // fixed label whatever the Sysid.
            viewEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shop.Sysid);
            viewEntity.SysName = "虾皮";

            bool isOk = this._shopNewPDDView.ShowViewForEditShop(viewEntity);
            return isOk;
        }
        /// <summary>
        /// 重构
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool EditNewPDDShop(Sys_shop shop)
        {
            // Builds the smaller view entity used by the PDD edit path. EditOldPDDShop fills the
            // same fields in the same way.
            ShopViewEntity viewEntity = new ShopViewEntity();
            viewEntity.Acount = shop.Username;
            viewEntity.AppKey = shop.Appkey;
            viewEntity.AppSecret = shop.Appsecret;
            // Decryption is skipped for null or empty values, so a shop with no stored secret
            // shows an empty field and RijndaelCrypt.DecryptTo is never given an empty string.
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
            viewEntity.SysName = "虾皮";
            viewEntity.AuthCode = shop.Authcode;
            // AuthCode gets the same guard: only non-empty values are decrypted.
            if (!string.IsNullOrEmpty(viewEntity.AuthCode))
            {
                viewEntity.AuthCode = RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
            }
            bool isOk = this._shopNewPDDView.ShowViewForEditShop(viewEntity);
            return isOk;
        }

        /// <summary>
        /// 编辑旧版拼多多店铺
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool EditOldPDDShop(Sys_shop shop)
        {
            // Same mapping and decryption as EditNewPDDShop, shown in the same dialog.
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
            viewEntity.SysName = "虾皮";
            viewEntity.AuthCode = shop.Authcode;
            if (!string.IsNullOrEmpty(viewEntity.AuthCode))
            {
                viewEntity.AuthCode = RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
            }

            bool isOk = this._shopNewPDDView.ShowViewForEditShop(viewEntity);
            return isOk;
        }

        public void OnSave(ShopViewEntity viewEntity)
        {
            // A null entity ends the save silently: no check, no storage and no view callback.
            if (viewEntity == null)
            {
                return;
            }
            // CheckShop returns null or an empty string when the shop passes. Any other text is
            // the reason it failed.
            string msg = this._shopTaobaoService.CheckShop(viewEntity);
            if (!string.IsNullOrEmpty(msg))
            {

                #region 账号登陆信息错误时，就弹框
                // Only a message containing the phone-verification text (需要手机验证) leads into the
                // code dialog. Every other failure goes to the else branch below.
                if (msg.IndexOf("需要手机验证") >= 0)
                {
                    // Loops until a check passes, the user cancels, or the service reports an
                    // error other than a wrong code. Example: a wrong code followed by a right one
                    // gives two CheckShop calls inside the loop, one message box, and then a save.
                    while (true)
                    {
                        // A new PhoneCheckView is built for each attempt, prefilled with the
                        // entity's Mobile and ShopName.
                        PhoneCheckView frmPhone = new PhoneCheckView();
                        frmPhone.InitMobile(viewEntity.Mobile);
                        frmPhone.ShopName = viewEntity.ShopName;
                        if (frmPhone.ShowDialog() == DialogResult.OK)
                        {
                            // The entered code travels on the entity, so the next CheckShop call
                            // sees it.
                            viewEntity.MobileCode = frmPhone.MobileCode;
                            msg = "";
                            msg = this._shopTaobaoService.CheckShop(viewEntity);
                            if (string.IsNullOrEmpty(msg))
                            {
                                // On this path OnSaveSuc is called without looking at IsLast,
                                // unlike the plain save further down.
                                this._shopTaobaoService.InserOrUpdateShop(viewEntity);
                                _shopNewPDDView.OnSaveSuc();
                                break;
                            }
                            else if (msg.IndexOf("验证码错误") >= 0)
                            {
                                // A wrong-code message (验证码错误) does not break the loop, so the
                                // dialog opens again for another try.
                                XtraMessageBox.Show("验证码错误");
                            }
                            else
                            {
                                // Any other message is shown, and the loop ends without saving or
                                // calling OnSaveFail.
                                XtraMessageBox.Show(msg);
                                break;
                            }
                        }
                        else
                        {
                            // Cancelling the dialog ends the save with no storage and no view
                            // callback.
                            break;
                        }
                    }
                }
                else 
                {
                    // The message is attached to the entity, tagged "loginInfo", and the entity is
                    // sent back to the view so it can show the error.
                    viewEntity.SetErrInfo(msg, "loginInfo");
                    _shopNewPDDView.OnSaveFail(viewEntity);                    
                }
                #endregion
            }
            else
            {
                // The shop is stored first. When several entities are saved in turn, only the one
                // flagged IsLast triggers OnSaveSuc.
                this._shopTaobaoService.InserOrUpdateShop(viewEntity);
                if (viewEntity.IsLast) 
                {
                    _shopNewPDDView.OnSaveSuc();
                }
            }
        }
    }
}
