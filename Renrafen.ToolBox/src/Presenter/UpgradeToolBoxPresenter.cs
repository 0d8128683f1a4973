/*
 * Checks for a new toolbox version and, when one exists, upgrades either at once or after the user
 * agrees. Start runs the private check under a progress bar, and the check packs the service's two
 * answers into an UpgradeInfo. Start returns true only when Upgrade was called and did not throw.
 */
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using System;

namespace Renrafen.ToolBox.Presenter
{
    class UpgradeToolBoxPresenter : IUpgradeToolBoxPresenter
    {
        private IView.IUpgradeToolBoxView _upgradeToolBoxView = null;
        private IUpgradeToolBoxService _upgradeToolBoxService = null;

        public UpgradeToolBoxPresenter(IUpgradeToolBoxService upgradeToolBoxService, IView.IUpgradeToolBoxView upgradeToolBoxView)
        {
            _upgradeToolBoxService = upgradeToolBoxService;
            _upgradeToolBoxView = upgradeToolBoxView;
        }

        public bool Start()
        {
            try
            {
                // A null or non-UpgradeInfo result leaves both flags false, so Start returns false
                // without prompting.
                var upgradeInfo = ExcuteUseProgessBar.Excute("进行升级检测", NeedUpgrade) as UpgradeInfo;

                bool mustUpgradeNow = false;
                bool needUpgrade = false;
                if (upgradeInfo != null)
                {
                    mustUpgradeNow = upgradeInfo.MustUpgradeNow;
                    needUpgrade = upgradeInfo.NeedUpgrade;
                }

                if (!needUpgrade)
                {
                    return false;
                }

                // A mandatory upgrade skips the dialog: the message box is shown and Upgrade runs
                // whatever the user would have chosen.
                if (mustUpgradeNow)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("检测到虾皮上货助理重要升级版本，需要立即进行升级");
                    _upgradeToolBoxService.Upgrade();

                    return true;
                }

                // If the user declines, control falls past this block to the final return false.
                var isUpgrade = _upgradeToolBoxView.ShowUseDialog();

                if (isUpgrade)
                {
                    _upgradeToolBoxService.Upgrade();
                    return true;
                }
            }
            catch(Exception ex)
            {
                // Any exception, including one thrown by Upgrade, is logged and the method ends
                // with false.
                Renrafen.CommonUtil.Log.WriteLog("获取升级信息时出现异常",ex);
            }

            return false;
        }

        private object NeedUpgrade(params object[] parms)
        {
            var upgradeInfo = new UpgradeInfo();
            try
            {
                bool mustUpgradeNow = false;
                bool needUpgrade = _upgradeToolBoxService.NeedUpgrade(out mustUpgradeNow);
                upgradeInfo.NeedUpgrade = needUpgrade;
                upgradeInfo.MustUpgradeNow = mustUpgradeNow;
            }
            catch (Exception ex)
            {
                // A failed check is logged and still returns the default UpgradeInfo, so Start
                // reads it as no upgrade needed.
                Renrafen.CommonUtil.Log.WriteLog("升级版本检测失败", ex);
            }

            return upgradeInfo;
        }

        /// <summary>
        /// Carries both flags out of the object-returning callback to Start.
        /// </summary>
        private class UpgradeInfo
        {
            public bool MustUpgradeNow;
            public bool NeedUpgrade;
        }
    }
}
