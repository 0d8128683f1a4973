/*
 * A small About dialog whose version and link text are filled in only when ShowUseDialog is
 * called. Before that call, the version label and the link are blank.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 关于：程序名、版本与官网链接
    /// </summary>
    internal class AboutView : XtraForm, IAboutView
    {
        private LabelControl lblName;
        private LabelControl lblVer;
        private LinkLabel lnkUrl;
        private SimpleButton btnOk;

        public AboutView()
        {
            Text = "关于";
            ClientSize = new System.Drawing.Size(300, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lblName = new LabelControl();
            lblName.Text = "虾皮上货助理";
            lblName.SetBounds(12, 12, 276, 20);
            lblVer = new LabelControl();
            lblVer.SetBounds(12, 38, 276, 20);
            lnkUrl = new LinkLabel();
            lnkUrl.SetBounds(12, 64, 276, 20);
            // The handler opens whatever text the link currently shows, which is the url passed to
            // ShowUseDialog.
            lnkUrl.LinkClicked += delegate { UrlUtil.OpenUrlUseDefaultBrowser(lnkUrl.Text); };
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(213, 104, 75, 25);
            // Setting DialogResult makes the button close the modal dialog with no click handler.
            btnOk.DialogResult = DialogResult.OK;

            Controls.AddRange(new Control[] { lblName, lblVer, lnkUrl, btnOk });
            // Setting the same button as both the accept and the cancel button means Enter and Esc
            // both close the dialog.
            AcceptButton = btnOk;
            CancelButton = btnOk;
        }

        /// <summary>
        /// channelLogo 为当前版本号，url 为官网地址
        /// </summary>
        public void ShowUseDialog(string channelLogo, string url)
        {
            // The text is set before ShowDialog, which blocks until the dialog closes.
            lblVer.Text = "版本：" + channelLogo;
            lnkUrl.Text = url;
            ShowDialog();
        }
    }
}
