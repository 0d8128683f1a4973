/*
 * Asks the user, in a fixed modal dialog, whether to upgrade now when a newer version exists.
 * ShowUseDialog blocks on ShowDialog and returns true only when the result is OK, which comes from
 * the upgrade button or the Enter key. The later button, the Esc key and the title-bar close all
 * give false.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 工具箱有新版本时的提示，用户选择现在升级或以后再说
    /// </summary>
    internal class UpgradeToolBoxView : DevExpress.XtraEditors.XtraForm, IUpgradeToolBoxView, IViewBase
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnUpgrade;
        private DevExpress.XtraEditors.SimpleButton btnLater;

        public UpgradeToolBoxView()
        {
            Text = "虾皮上货助理升级";
            ClientSize = new System.Drawing.Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            lblInfo = new DevExpress.XtraEditors.LabelControl();
            lblInfo.AutoSize = false;
            lblInfo.Text = "虾皮上货助理有新版本，是否现在升级？";
            lblInfo.SetBounds(12, 20, 336, 40);

            btnUpgrade = new DevExpress.XtraEditors.SimpleButton();
            btnUpgrade.Text = "现在升级";
            btnUpgrade.SetBounds(182, 80, 80, 27);
            // Setting DialogResult on the button closes the modal form with that result when
            // clicked, so no click handler is needed.
            btnUpgrade.DialogResult = DialogResult.OK;

            btnLater = new DevExpress.XtraEditors.SimpleButton();
            btnLater.Text = "以后再说";
            btnLater.SetBounds(268, 80, 80, 27);
            btnLater.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblInfo, btnUpgrade, btnLater });
            // AcceptButton maps Enter to upgrading, and CancelButton maps Esc to postponing.
            AcceptButton = btnUpgrade;
            CancelButton = btnLater;
        }

        public bool ShowUseDialog()
        {
            return ShowDialog() == DialogResult.OK;
        }
    }
}
