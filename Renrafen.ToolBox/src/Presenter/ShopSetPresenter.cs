/*
 * Presents the shop list in the settings view and routes add, edit, refresh and delete requests to
 * the matching shop presenters. InitialView loads shops from the service and checks each one by
 * its SysId. For each checkable shop it resolves a shop service by enum name, writes a status text
 * into StateInfo and calls APIRequest.GetShopInfo. It then drops the RENRAFEN/SysId 100 entries
 * and hands the list to the view. Add and edit methods resolve an IShopPresenter through
 * ObjectGetter and call InitialView again on success, so the view is rebuilt after every
 * successful change.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Service;
using System.IO;

#endregion

namespace Renrafen.ToolBox.Presenter
{
    class ShopSetPresenter : IShopSetPresenter
    {
        /// <summary>
        /// Source of the shop list and the system list, and the target of deletions; both loading
        /// passes and every delete go through it.
        /// </summary>
        private IShopSetService _shopSetService = null;
        private IShopSetView _shopSetView = null;
        private IShopSelectSysView _shopSelectSysView = null;

        public ShopSetPresenter(
            IShopSetService shopSetService
            , IShopSetView shopSetView
            , IShopSelectSysView shopSelectSysView
            )
        {
            this._shopSetService = shopSetService;
            this._shopSetView = shopSetView;
            // Registers this presenter on the view during construction, so the view can call back
            // into it as soon as the constructor returns.
            this._shopSetView.Presenter = this;
            this._shopSelectSysView = shopSelectSysView;
        }

        public void SaveShop()
        {
            // Runs the same check pass as InitialView on a freshly loaded list, but the annotated
            // list is not passed to the view here.
            IList<ShopViewEntity> shops = this._shopSetService.GetShops();
            if (shops != null && shops.Count > 0)
            {
                IShopService currentShop = null;
                ShopServiceTypeEnum currentShopTypeEnum = ShopServiceTypeEnum.None;
                foreach (var shop in shops)
                {
                    // Skipped entries get no check and no API call; the loop below removes them
                    // afterwards.
                    if (shop.AuthCode == "RENRAFEN" || shop.SysId == 100)
                    {
                        continue;
                    }

                    // Only the SysIds listed in GetShopServiceType give a type; any other shop
                    // keeps whatever StateInfo it arrived with and gets no API call.
                    currentShopTypeEnum = GetShopServiceType(shop.SysId);
                    if (currentShopTypeEnum == ShopServiceTypeEnum.None) continue;
                    // The enum member's name string is the lookup key handed to ObjectGetter.
                    currentShop = ObjectGetter.GetServiceByName<IShopService>(currentShopTypeEnum.ToString());
                    {
                        // A non-empty result from CheckShop is the problem text: "X" becomes
                        // "需要修改，X" (needs modification), while null or empty becomes "正常"
                        // (normal).
                        shop.StateInfo = currentShop.CheckShop(shop);
                        if (!string.IsNullOrEmpty(shop.StateInfo))
                        {
                            shop.StateInfo = "需要修改，" + shop.StateInfo;
                        }
                        else
                        {
                            shop.StateInfo = "正常";
                        }
                        // Called for each checked shop after its StateInfo is set.
                        APIRequest.GetShopInfo(shop);
                    }
                }
            }
            if (shops == null) return;
            // Walks from the last index down to 0; with three entries, i takes 2, 1, 0.
            for (int i = shops.Count - 1; i > -1; i--)
            {
                if (shops[i].AuthCode == "RENRAFEN" || shops[i].SysId == 100)
                {
                    shops.Remove(shops[i]);
                }
            }
        }
        /// <summary>
        /// 视图
        /// </summary>
        public UserControl ShopSetView
        {
            // The "as" cast yields null when the view object is not a UserControl.
            get { return this._shopSetView as UserControl; }
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        public void InitialView()
        {
            // Same check pass as SaveShop, followed by filtering and display.
            IList<ShopViewEntity> shops = this._shopSetService.GetShops();
            if (shops != null && shops.Count > 0)
            {
                IShopService currentShop = null;
                ShopServiceTypeEnum currentShopTypeEnum = ShopServiceTypeEnum.None;
                foreach (var shop in shops)
                {
                    if (shop.AuthCode == "RENRAFEN" || shop.SysId == 100)
                    {
                        continue;
                    }
                    currentShopTypeEnum = GetShopServiceType(shop.SysId);
                    if (currentShopTypeEnum == ShopServiceTypeEnum.None) continue;
                    currentShop = ObjectGetter.GetServiceByName<IShopService>(currentShopTypeEnum.ToString());
                    {
                        shop.StateInfo = currentShop.CheckShop(shop);
                        if (!string.IsNullOrEmpty(shop.StateInfo))
                        {
                            shop.StateInfo = "需要修改，" + shop.StateInfo;
                        }
                        else
                        {
                            shop.StateInfo = "正常";
                        }
                        APIRequest.GetShopInfo(shop);
                    }
                }
            }

            // A null list from the service is replaced by an empty one, so DisplayShops always
            // receives a list and shows no shops.
            if (shops == null) shops = new List<ShopViewEntity>();
            // Runs backwards so removing an entry does not shift the ones still to be checked.
            // Entries with AuthCode "RENRAFEN" or SysId 100 are removed before display, so the
            // view never lists them.
            for (int i = shops.Count - 1; i > -1; i--)
            {
                if (shops[i].AuthCode == "RENRAFEN" || shops[i].SysId == 100)
                {
                    shops.Remove(shops[i]);
                }
            }
            // Runs after filtering, so the view only gets shops that passed the removal loop.
            this._shopSetView.DisplayShops(shops);
        }

        /// <summary>
        /// 添加指定系统的店铺
        /// </summary>
        /// <param name="sysIds"></param>
        /// <returns></returns>
        public bool AddNewShopBySys(int[] sysIds)
        {
            IList<BeanWithImg> listSys = null;
            // A null or empty array means every system; otherwise only the systems with the given
            // ids are requested.
            if (sysIds == null || sysIds.Length <= 0)
            {
                listSys = this._shopSetService.GetSysList();
            }
            else
            {
                listSys = this._shopSetService.GetSysListBySys(sysIds);
            }

            // When the system list is empty, no presenter is opened and the method returns false.
            if (listSys.Count > 0)
            {
                return AddNewShop(listSys);
            }
            return false;
        }
        /// <summary>
        /// 添加新店铺
        /// </summary>
        /// <returns></returns>
        private bool AddNewShop(IList<BeanWithImg> listSys)
        {
            // The Taobao presenter is the default for adding.
            ShopPresenterTypeEnum shopPresenterType = ShopPresenterTypeEnum.ShopPresenter_Taobao;
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            // The path is built by plain concatenation, so CurrentDomainDirectory supplies any
            // trailing separator. If DDGJ.Common.dll is absent there, the PDDAuth presenter is
            // used instead.
            if (!File.Exists(AppConfig.CurrentDomainDirectory + @"Tool//DDGJCommon//DDGJ.Common.dll"))
            {
                shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_PDDAuth.ToString());
            }
            // The presenter's AddShop result decides both the refresh and the return value.
            bool isSuccess = shopPresenter.AddShop();

            if (isSuccess)
            {
                // Reloads and rechecks every shop, including the API call for each one.
                this.InitialView(); //刷新主面板
            }

            return isSuccess;
        }

        /// <summary>
        /// 添加新店铺
        /// </summary>
        /// <returns></returns>
        public bool AddNewShop()
        {
            IList<BeanWithImg> listSys = this._shopSetService.GetSysList();
            if (listSys.Count > 0)
            {
                return AddNewShop(listSys);
            }
            return false;
        }

        #region 淘宝授权

        private bool AddNewTBShop(IList<BeanWithImg> listSys)
        {
            ShopPresenterTypeEnum shopPresenterType = ShopPresenterTypeEnum.ShopPresenter_TB;
            if (shopPresenterType == ShopPresenterTypeEnum.None) return false;
            // Resolves the TB presenter directly, with no DLL check.
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            bool isSuccess = shopPresenter.AddShop();

            if (isSuccess)
            {
                this.InitialView(); //刷新主面板
            }

            return isSuccess;
        }

        /// <summary>
        /// 添加新店铺
        /// </summary>
        /// <returns></returns>
        public bool AddNewTBShop()
        {
            // The system list only gates the call: an empty list returns false without opening the
            // TB presenter.
            IList<BeanWithImg> listSys = this._shopSetService.GetSysList();
            if (listSys.Count > 0)
            {
                return AddNewTBShop(listSys);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 查看店铺信息
        /// </summary>
        /// <param name="shopId"></param>
        public void OnViewShop(int shopId)
        {
            // An unknown id ends the method silently, with no message or refresh.
            Sys_shop sysShop = ShopData.GetShopById(shopId);
            if (sysShop == null)
            {
                return;
            }
            // A SysId outside the list in GetShopPresenterType gives None, and the method returns
            // without opening anything.
            ShopPresenterTypeEnum shopPresenterType = GetShopPresenterType(sysShop.Sysid);
            if (shopPresenterType == ShopPresenterTypeEnum.None)
            {
                return;
            }
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            // Same DLL check and PDDAuth fallback as AddNewShop.
            if (!File.Exists(AppConfig.CurrentDomainDirectory + @"Tool//DDGJCommon//DDGJ.Common.dll"))
            {
                shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_PDDAuth.ToString());
            }
            bool isSuccess = false;
            isSuccess = shopPresenter.EditShop(sysShop);
            // The view is rebuilt only when the edit reports success.
            if (isSuccess)
            {
                this.InitialView(); //刷新主面板
            }
        }
        public void EditNewPDDshop(int shopId)
        {
            Sys_shop sysShop = ShopData.GetShopById(shopId);
            if (sysShop == null)
            {
                //没有这个店铺
                return;
            }
            ShopPresenterTypeEnum shopPresenterType = GetShopPresenterType(sysShop.Sysid);
            // The presenter used is always ShopPresenter_Taobao, whatever the shop's Sysid.
            shopPresenterType = ShopPresenterTypeEnum.ShopPresenter_Taobao;
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            bool isSuccess = false;
            // On success the whole view is reloaded.
            isSuccess = shopPresenter.EditNewPDDShop(sysShop);
            if (isSuccess)
            {
                this.InitialView(); //刷新主面板
            }
        }
        public void EditOldPDDshop(int shopId)
        {
            Sys_shop sysShop = ShopData.GetShopById(shopId);
            if (sysShop == null)
            {
                //没有这个店铺
                return;
            }
            ShopPresenterTypeEnum shopPresenterType = GetShopPresenterType(sysShop.Sysid);
            // As in EditNewPDDshop, the Taobao presenter handles this call for every shop.
            shopPresenterType = ShopPresenterTypeEnum.ShopPresenter_Taobao;
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            bool isSuccess = false;
            isSuccess = shopPresenter.EditOldPDDShop(sysShop);
            if (isSuccess)
            {
                this.InitialView(); //刷新主面板
            }
        }
        public bool RefreshPDDCookieNoCode(int shopId)
        {
            Sys_shop sysShop = ShopData.GetShopById(shopId);
            if (sysShop == null)
            {
                //没有这个店铺
                return false;
            }
            ShopPresenterTypeEnum shopPresenterType = GetShopPresenterType(sysShop.Sysid);
            shopPresenterType = ShopPresenterTypeEnum.ShopPresenter_Taobao;
            IShopPresenter shopPresenter = ObjectGetter.GetPresenterByName<IShopPresenter>(shopPresenterType.ToString());
            bool isSuccess = false;
            // The presenter's result is returned as is; the view is not refreshed here, so the
            // caller decides whether to reload.
            isSuccess = shopPresenter.RefreshPDDCookieNoCode(sysShop);
            return isSuccess;
        }
        /// <summary>
        /// 删除店铺
        /// </summary>
        /// <param name="shopId"></param>
        public void OnDelShop(int shopId)
        {
            // Deletes and then reloads, so the removed shop disappears from the view at once.
            this._shopSetService.DelShop(shopId);
            this.InitialView();
        }

        /// <summary>
        /// 更新店铺
        /// </summary>
        /// <param name="shopId"></param>
        public void OnRefreshShop(int shopId)
        {
            // Delegates to ShopData without calling InitialView, so refreshed data shows up only
            // after the next reload.
            ShopData.RefreshShopBaseData(shopId);
        }

        /// <summary>
        /// 子应用按键事件
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        public void OnToolsClick(string toolCode, string toolName)
        {
            // The tool is opened by the main presenter, with null as the third argument.
            IMainPresenter mainPresenter = ObjectGetter.GetPresenter<IMainPresenter>();

            mainPresenter.OpenTool(toolCode, toolName, null);
        }

        /// <summary>
        /// 删除店铺
        /// </summary>
        /// <param name="shopId"></param>
        public void DelShop(int shopId)
        {
            // Deletes without refreshing the view; callers that need the list updated must call
            // InitialView themselves.
            this._shopSetService.DelShop(shopId);
        }

        private ShopPresenterTypeEnum GetShopPresenterType(int sysId)
        {
            try
            {
                // Only these SysIds map to a presenter type. The cast reuses the number itself, so
                // SysId 7 becomes the enum value 7. This list matches the one in
                // GetShopServiceType; changing only one makes a shop checkable but not editable,
                // or the reverse.
                if (sysId == 1 || sysId == 2
                    || sysId == 5 || sysId == 7
                    || sysId == 8 || sysId == 11
                    || sysId == 9 || sysId == 12
                    || sysId == 18 || sysId == 15
                    || sysId == 10 || sysId == 22
                    || sysId == 21 || sysId == 26)
                {
                    return (ShopPresenterTypeEnum)sysId;
                }
                return ShopPresenterTypeEnum.None;
            }
            catch (Exception ex)
            {
                // Any exception is logged and treated as an unsupported system.
                Log.WriteLog(ex);
                return ShopPresenterTypeEnum.None;
            }
        }
        private ShopServiceTypeEnum GetShopServiceType(int sysId)
        {
            try
            {
                if (sysId == 1 || sysId == 2
                    || sysId == 5 || sysId == 7
                    || sysId == 8 || sysId == 11
                    || sysId == 9 || sysId == 12
                    || sysId == 18 || sysId == 15
                    || sysId == 10 || sysId == 22
                    || sysId == 21 || sysId == 26)
                {
                    // The same numeric cast as in GetShopPresenterType, here onto
                    // ShopServiceTypeEnum. The member's name is what InitialView and SaveShop use
                    // to look up the service.
                    return (ShopServiceTypeEnum)sysId;
                }
                return ShopServiceTypeEnum.None;
            }
            catch (Exception ex)
            {
                // Logged and mapped to None, so the shop is skipped by the check loop.
                Log.WriteLog(ex);
                return ShopServiceTypeEnum.None;
            }
        }
    }
}
