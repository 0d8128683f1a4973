/*
 * Shows a modal form that loads an authorization page in an embedded browser and tells the caller
 * whether authorization succeeded. SSFXAuthViewShow starts navigation and blocks in ShowDialog.
 * Once the form closes, it reads what the document-complete handler cached, or a name the user
 * typed. The handler watches each loaded page: it closes the form on success text, saves the
 * account name from the success redirect to user config, and on the consent page clicks agree and
 * starts a one-shot timer that fills the login box. Two link labels let the user open or copy the
 * same URL outside the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using csExWB;
using Renrafen.ToolBox.Engine;
using System.Web;

namespace Renrafen.Tool.ComModule.CommOperate.View
{
    /// <summary>
    /// 云帆分销管家授权
    /// </summary>
    public class SSFXAuthorizationView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The timer stays off until the consent page is seen.
        /// </summary>
        public SSFXAuthorizationView()
        {
            InitializeComponent();
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            _timer = new Timer();
            _timer.Interval = 1000;
            _timer.Tick += _timer_Tick;
        }

        #region 公共方法
        /// <summary>
        /// Account name supplied by the caller. The timer tick types it into the login box, and an
        /// empty value skips that fill and leaves the hint label unchanged.
        /// </summary>
        private string _aliUser = "";
        /// <summary>
        /// Blocks until the dialog closes. userSecret is "分销授权正常" on success, "放弃分销授权" when giving
        /// up without a page, otherwise empty.
        /// </summary>
        public void SSFXAuthViewShow(string authUrl, string aliUser, string ifErrorMsg, out string userSecret)
        {
            _aliUser = aliUser;
            userSecret = string.Empty;
            //设置链接
            _aliUrl = authUrl;
            // The label text is built from the logged-in user name and this account name. With an
            // empty account name, the label keeps its designer text.
            if (!string.IsNullOrEmpty(_aliUser))
            {
                ifErrorMsg = "当前云帆账号(" + CurrentLoginUser.UserName + ")未绑定到1688账号。建议您登录1688/淘宝账号【" + _aliUser + "】,完成云帆帐号与1688帐号的绑定！";
                lblTokenInfo.Text = ifErrorMsg;
            }
            webBrowser1.Silent = true;
            webBrowser1.ScrollBarsEnabled = true;
            webBrowser1.InserJsCodeWhenDocumentComplete = true;
            webBrowser1.MyDocumentComplete += webBrowser1_MyDocumentComplete;
            // Navigation is asynchronous; pages complete and raise the handler while ShowDialog
            // below pumps messages.
            webBrowser1.Navigate2(authUrl);
            // Any result other than Cancel leaves userSecret empty and writes no config.
            DialogResult result = ShowDialog();

            // Close() from the completion handler also ends ShowDialog with Cancel, so success and
            // giving up both arrive here and are told apart below.
            if (result == DialogResult.Cancel)
            {
                // Checked in order: success text cached by the completion handler, then a name
                // typed by the user, then the live page body. The final else runs only when no
                // document body exists.
                if (!string.IsNullOrEmpty(_innerHtml) && _innerHtml.Contains("AuthSuc"))
                {
                    userSecret = "分销授权正常";
                    return;
                }
                else if (!string.IsNullOrEmpty(txtaliUser.Text.Trim()))
                {
                    // Decoded the same way as a name taken from the redirect, so a pasted encoded
                    // value is stored identically.
                    ToolServer.ConfigData.SetUserConfig("PddCatch", "aliUser", "aliUser", HttpUtility.UrlDecode(txtaliUser.Text.Trim()));
                    userSecret = "分销授权正常";
                    return;
                }
                else if (webBrowser1.MyDocument != null && webBrowser1.MyDocument.Body != null)
                {
                    // If the live body lacks the success text, userSecret stays empty and nothing
                    // is saved.
                    string innerHtml = webBrowser1.MyDocument.Body.InnerText;
                    if (innerHtml.Contains("AuthSuc"))
                    {
                        userSecret = "分销授权正常";
                        return;
                    }
                }
                else
                {
                    userSecret = "放弃分销授权";
                    // Both branches write IsSSFXAuth; an unchecked box stores "false".
                    if (this.chkIsSSFXToken.Checked)
                    {
                        ToolServer.ConfigData.SetUserConfig("AppConfig", "SSFXAuthorization", "IsSSFXAuth",
                            DataConvert.ToString(this.chkIsSSFXToken.Checked));
                    }
                    else
                        ToolServer.ConfigData.SetUserConfig("AppConfig", "SSFXAuthorization", "IsSSFXAuth", "false");
                }
            }
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // The fill targets the login id input on this login page. The tick disables the timer
            // even when no name was set.
            string loginUrl = "https://passport.alibaba.com/mini_login.htm";
            if (!string.IsNullOrEmpty(_aliUser))
            {
                JOperate.InputValue(webBrowser1, loginUrl, "input[id='fm-login-id']", _aliUser, true);
            }
            _timer.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Set only by the document-complete handler when a page contains the success text, and
        /// never cleared, so a later call on the same form instance still reports success.
        /// </summary>
        private string _innerHtml = string.Empty;

        /// <summary>
        /// Runs on every completed document, and all three checks are independent, so one page may
        /// match more than one.
        /// </summary>
        void webBrowser1_MyDocumentComplete(WebBrowserInfo wbInfo)
        {
            if (webBrowser1.MyDocument != null && webBrowser1.MyDocument.Body != null)
            {
                string innerHtml = webBrowser1.MyDocument.Body.InnerText;
                if (innerHtml.Contains("AuthSuc"))
                {
                    _innerHtml = innerHtml;
                    lblTokenInfo.Text = "授权成功";
                    // Ends the modal dialog; the caller reads _innerHtml to report success.
                    Close();
                }
            }
            //获取授权URL,然后读取参数
            if (!string.IsNullOrEmpty(wbInfo.Url) && wbInfo.Url.IndexOf("http://gapi.example/Account/AuthSuc?user=", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // Searches again for "user=" alone to find where the value starts; the prefix
                // match above guarantees it is present.
                int index = wbInfo.Url.IndexOf("user=", StringComparison.OrdinalIgnoreCase);

                // Skips the 5 characters of "user=", so a redirect ending in "?user=abc%20d"
                // yields "abc%20d", stored as "abc d" after URL decoding.
                string aliUser = wbInfo.Url.Substring(index + 5);
                // An empty value after "user=" leaves the stored name unchanged.
                if (!string.IsNullOrEmpty(aliUser))
                {
                    ToolServer.ConfigData.SetUserConfig("PddCatch", "aliUser", "aliUser", HttpUtility.UrlDecode(aliUser));
                }
            }
            //这个是授权页面:https://auth.1688.com/oauth/authorize?client_id
            if (!string.IsNullOrEmpty(wbInfo.Url) && wbInfo.Url.IndexOf("https://auth.1688.com/oauth/authorize", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // Clicks the agree input on the consent page before the timer is armed for the
                // login fill.
                JOperate.ClickHtmlElement(webBrowser1, string.Empty, "input[id=\"agree\"]", "");
                // The login box is filled one timer tick (1000 ms) after the consent click; the
                // tick turns the timer off, so it fills once per enable.
                _timer.Enabled = true;
            }
        }
        /// <summary>
        /// Authorization URL kept for the open and copy link handlers, set on each SSFXAuthViewShow
        /// call.
        /// </summary>
        private string _aliUrl = "";
        private Timer _timer;
        private void link1688Auth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same URL outside the form, as a fallback when the embedded page does not
            // load.
            UrlUtil.OpenUrlUseDefaultBrowser(_aliUrl);
        }

        /// <summary>
        /// 复制链接
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                //设置此文本框的当前选定内容到剪贴板
                Clipboard.SetDataObject(_aliUrl);
                // Clipboard access can throw while another process holds the clipboard, hence the
                // catch.
                DevExpress.XtraEditors.XtraMessageBox.Show("复制成功，请在浏览器中粘贴链接打开");
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the exception logged; the clipboard is left
                // as it was.
                DevExpress.XtraEditors.XtraMessageBox.Show("复制失败，请联系在线客服QQ10000000");
                Log.WriteLog(ex);
            }
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private Label lblTokenInfo;
        private MyWebBrowser webBrowser1;
        private CheckBox chkIsSSFXToken;
        private Label label1;
        private Label label2;
        private LinkLabel linkLabel1;
        private LinkLabel link1688Auth;
        private TextBox txtaliUser;
        private Label label3;
        private Label label4;
        private DevExpress.XtraEditors.LabelControl lblPageMessage;

        /// <summary>
        /// Releases designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed-size form. The browser fills the upper 496 pixels. The lower panel
        /// holds the hint label, fallback instructions, the open and copy links, and the text box
        /// for a typed account name that SSFXAuthViewShow reads after the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.webBrowser1 = new MyWebBrowser();
            this.lblPageMessage = new DevExpress.XtraEditors.LabelControl();
            this.txtaliUser = new TextBox();
            this.linkLabel1 = new LinkLabel();
            this.link1688Auth = new LinkLabel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.chkIsSSFXToken = new CheckBox();
            this.lblTokenInfo = new Label();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.Controls.Add(this.lblPageMessage);
            this.splitContainer1.Panel2.Controls.Add(this.txtaliUser);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.link1688Auth);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsSSFXToken);
            this.splitContainer1.Panel2.Controls.Add(this.lblTokenInfo);
            this.splitContainer1.Size = new Size(916, 628);
            this.splitContainer1.SplitterDistance = 496;
            this.splitContainer1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AlertConfirm = false;
            this.webBrowser1.AllowAlertInfo = true;
            this.webBrowser1.AllowNewWindow = false;
            this.webBrowser1.Border3DEnabled = false;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.webBrowser1.DocumentTitle = "";
            this.webBrowser1.DownloadActiveX = true;
            this.webBrowser1.DownloadFrames = true;
            this.webBrowser1.DownloadImages = true;
            this.webBrowser1.DownloadJava = true;
            this.webBrowser1.DownloadScripts = true;
            this.webBrowser1.DownloadSounds = true;
            this.webBrowser1.DownloadVideo = true;
            this.webBrowser1.FileDownloadDirectory = "D:\\Documents\\我的文档\\";
            this.webBrowser1.InserJsCodeWhenDocumentComplete = true;
            this.webBrowser1.IsLeftMouseClicked = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = true;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.LocationUrl = "about:blank";
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.NeedInsertJSCode = true;
            this.webBrowser1.ObjectForScripting = this.webBrowser1;
            this.webBrowser1.OffLine = false;
            this.webBrowser1.RegisterAsBrowser = false;
            this.webBrowser1.RegisterAsDropTarget = false;
            this.webBrowser1.RegisterForInternalDragDrop = true;
            this.webBrowser1.ScrollBarsEnabled = true;
            this.webBrowser1.SendSourceOnDocumentCompleteWBEx = false;
            this.webBrowser1.Silent = true;
            this.webBrowser1.Size = new Size(916, 496);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.webBrowser1.UseInternalDownloadManager = true;
            this.webBrowser1.WBDOCDOWNLOADCTLFLAG = 112;
            this.webBrowser1.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
            this.webBrowser1.WBDOCHOSTUIFLAG = 262276;
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPageMessage.Appearance.ForeColor = Color.DarkViolet;
            this.lblPageMessage.Appearance.Options.UseForeColor = true;
            this.lblPageMessage.Location = new Point(286, 97);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new Size(603, 14);
            this.lblPageMessage.TabIndex = 208;
            this.lblPageMessage.Text = "示例：http://gapi.example/Account/AuthSuc?user=123456 , 此示例链接中的旺旺号即为123456";
            // 
            // txtaliUser
            // 
            this.txtaliUser.Location = new Point(662, 63);
            this.txtaliUser.Name = "txtaliUser";
            this.txtaliUser.Size = new Size(114, 21);
            this.txtaliUser.TabIndex = 202;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new Point(327, 66);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(71, 14);
            this.linkLabel1.TabIndex = 201;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "或 复制链接";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // link1688Auth
            // 
            this.link1688Auth.AutoSize = true;
            this.link1688Auth.BackColor = Color.Transparent;
            this.link1688Auth.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.link1688Auth.Location = new Point(238, 66);
            this.link1688Auth.Name = "link1688Auth";
            this.link1688Auth.Size = new Size(91, 14);
            this.link1688Auth.TabIndex = 200;
            this.link1688Auth.TabStop = true;
            this.link1688Auth.Text = "默认浏览器打开";
            this.link1688Auth.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link1688Auth_LinkClicked);
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(781, 63);
            this.label4.Name = "label4";
            this.label4.Size = new Size(119, 21);
            this.label4.TabIndex = 197;
            this.label4.Text = ", 关闭窗口即可.";
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(395, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(263, 21);
            this.label3.TabIndex = 197;
            this.label3.Text = ", 再输入授权成功后链接中的旺旺号:";
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(14, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(227, 21);
            this.label2.TabIndex = 197;
            this.label2.Text = "若当前页面无法正常加载, 请用";
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(14, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(478, 21);
            this.label1.TabIndex = 197;
            this.label1.Text = "由于1688接口变更，目前必须先经过授权后，才可以进行商品采集";
            // 
            // chkIsSSFXToken
            // 
            this.chkIsSSFXToken.AutoSize = true;
            this.chkIsSSFXToken.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkIsSSFXToken.Location = new Point(18, 9);
            this.chkIsSSFXToken.Name = "chkIsSSFXToken";
            this.chkIsSSFXToken.Size = new Size(607, 21);
            this.chkIsSSFXToken.TabIndex = 195;
            this.chkIsSSFXToken.Text = "不在提醒1688接口授权（勾选后，将使用原来方式下载商品，并且商品关联关系不会存储到云帆分销管家中）";
            this.chkIsSSFXToken.UseVisualStyleBackColor = true;
            this.chkIsSSFXToken.Visible = false;
            // 
            // lblTokenInfo
            // 
            this.lblTokenInfo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTokenInfo.AutoSize = true;
            this.lblTokenInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTokenInfo.ForeColor = Color.Red;
            this.lblTokenInfo.Location = new Point(40, 9);
            this.lblTokenInfo.Name = "lblTokenInfo";
            this.lblTokenInfo.Size = new Size(15, 21);
            this.lblTokenInfo.TabIndex = 0;
            this.lblTokenInfo.Text = " ";
            // 
            // SSFXAuthorizationView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(916, 628);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "SSFXAuthorizationView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "1688接口授权";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
