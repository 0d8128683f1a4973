/*
 * Holds two presenters. One shows the About dialog with the channel logo and site address; the
 * other decides whether a feature needs a subscription upgrade. The charge presenter asks
 * IChargeService whether a feature code needs a higher version and lets white-listed users
 * through. Otherwise it can show a charge view built from a ChargeViewEntity. Codes found to need
 * no upgrade are kept in a static list shared by all instances for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.View;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.Service.ToolServer;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Presenter
{
    internal class AboutPresenter : IAboutPresenter
    {
        private IUpgradeToolBoxService _upgradeToolService = null;

        private IView.IAboutView _aboutView = null;

        public AboutPresenter(IView.IAboutView aboutView, IUpgradeToolBoxService upgradeToolService)
        {
            _upgradeToolService = upgradeToolService;
            _aboutView = aboutView;
        }

        #region IAboutPresenter 成员

        public void Start()
        {
            string url = AppConfig.GetConfig("AppConfig", "Domain", "WebSite");
            // An empty or missing config value falls back to a fixed default site address.
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.vendor-site.example";
            }

            string channelLogo = null;
            string codeVer = null;
            // The call fills channelLogo through its out parameter, and that logo is passed with
            // the site address to the view.
            string version = _upgradeToolService.GetToolBoxCode(out channelLogo, out codeVer);
            _aboutView.ShowUseDialog(channelLogo, url);
        }

        #endregion
    }

    internal class ChargePresenter : IChargePresenter
    {
        private static IList<string> _noNeedOrderHighVerFun = new List<string>();

        private IChargeService _service = null;

        private ChargeView _chargeView = null;

        public ChargePresenter(IChargeService service)
        {
            _service = service;
        }

        private ChargeView View
        {
            get
            {
                // The view is created on first use and linked back to this presenter.
                // ShowOrderView clears the field afterwards, so each later prompt gets a new view.
                if (_chargeView == null)
                {
                    _chargeView = new ChargeView();
                    _chargeView.Presenter = this;
                }
                return _chargeView;
            }
        }

        #region IChargePresenter 成员

        public void OnOpenOrderUrl(int shopId)
        {
            string url = GetOrderUrl(shopId);
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public void ShowOrderView(ChargeViewEntity chargeViewEntity)
        {
            if (chargeViewEntity == null)
            {
                return;
            }
            this.View.ShowUseDialog(chargeViewEntity);
            _chargeView = null;
        }

        public string GetOrderUrl(int shopId)
        {
            return _service.GetOrderUrl(shopId);
        }

        public bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow)
        {
            // A missing code is treated as needing an upgrade, and no window is shown for it.
            if (string.IsNullOrEmpty(funCode))
            {
                return true;
            }
            // Codes are normalised before the cache lookup, so " vip " becomes "VIP" and shares an
            // entry with "VIP".
            funCode = funCode.ToUpper().Trim();
            if (_noNeedOrderHighVerFun.Contains(funCode))
            {
                return false;
            }

            string verName = string.Empty;
            bool needOrder = _service.NeedOrderHighVer(funCode, out verName);
            // Only negative answers are cached. A code that needs an upgrade is checked with the
            // service again on every call.
            if (!needOrder)
            {
                _noNeedOrderHighVerFun.Add(funCode);
                return false;
            }

            // A white-listed user passes, and the code is cached the same way.
            if (_service.InWhiteList())
            {
                _noNeedOrderHighVerFun.Add(funCode);
                return false;
            }

            if (showOrderWindow)
            {
                ChargeViewEntity entity = new ChargeViewEntity();
                entity.ShopId = 0;
                entity.NeedPay = true;
                entity.FunCode = funCode;
                entity.Title = "升级订购提示";
                entity.ChargeInfo = "功能<" + funName + ">需要至少一个已配置网店订购了【" + verName + "】后才能使用。" + Environment.NewLine
                    + "请先升级订购【" + verName + "】，再使用该功能！" + Environment.NewLine + Environment.NewLine
                    + "若您已将某网店升级为【" + verName + "】，请在起始页下方的网店配置中【刷新】该网店，再单击打开本功能";
                ShowOrderView(entity);
            }
            return true;
        }

        #endregion
    }
}
