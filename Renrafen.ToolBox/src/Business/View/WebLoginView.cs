/*
 * Modal browser dialog. ShowUseDialog sets the title and tip, opens the given address and waits
 * while the user browses. However the dialog closes, it then reads the browser's current address
 * and the document's cookie into CurrentUrl and Cookie. Only the return value tells whether Done
 * was pressed.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Business.View
{
    /// <summary>
    /// 在浏览器中打开网页，由用户登录或找到要采集的页面后点“完成”；
    /// 完成后给出当时的网址和页面的 cookie
    /// </summary>
    internal class WebLoginView : XtraForm
    {
        private MyWebBrowser webBrowser;
        private LabelControl lblTip;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public WebLoginView()
        {
            ClientSize = new System.Drawing.Size(1000, 680);
            StartPosition = FormStartPosition.CenterScreen;

            lblTip = new LabelControl();
            lblTip.SetBounds(12, 8, 976, 20);
            webBrowser = new MyWebBrowser();
            webBrowser.SetBounds(12, 32, 976, 600);
            // Anchored on all sides so the browser grows with the window, while the buttons stay
            // at the bottom right.
            webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOk = new SimpleButton();
            btnOk.Text = "完成";
            btnOk.SetBounds(832, 643, 75, 25);
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(913, 643, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblTip, webBrowser, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 完成时所在的网址
        /// </summary>
        public string CurrentUrl { get; private set; }

        /// <summary>
        /// 完成时页面的 cookie
        /// </summary>
        public string Cookie { get; private set; }

        /// <summary>
        /// 打开网页，用户点“完成”时返回 true
        /// </summary>
        public bool ShowUseDialog(string title, string tip, string url)
        {
            Text = title;
            lblTip.Text = tip;
            // An empty url leaves the browser on whatever it already shows.
            if (!string.IsNullOrEmpty(url))
            {
                webBrowser.Navigate(url);
            }
            bool ok = ShowDialog() == DialogResult.OK;
            // These are read after ShowDialog returns, so they reflect the last page reached, not
            // the one first opened. With no page loaded, the given url is kept and the cookie is
            // empty.
            CurrentUrl = webBrowser.Url == null ? url : webBrowser.Url.ToString();
            Cookie = webBrowser.Document == null ? string.Empty : webBrowser.Document.Cookie;
            return ok;
        }
    }
}
