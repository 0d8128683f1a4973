/*
 * A modal WinForms dialog for adding or editing a Taobao shop entry. The user enters an account
 * and a shop name and pastes authorization text, which GetShopViewEntity parses into a
 * ShopViewEntity and hands to the presenter's OnSave. The presenter opens the dialog through
 * ShowViewForAddShop or ShowViewForEditShop. It reports back through OnSaveSuc, which closes the
 * dialog with OK, or OnSaveFail, which shows an error. One entity lives behind the ViewEntity
 * property and is bound to the three text boxes whenever it is created or assigned. The other
 * buttons open Taobao pages in the browser, read the clipboard, or copy a link to it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Service;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Controls;
using System.Web;

namespace Renrafen.ToolBox.Business.View.Shop
{
    internal class ShopTBView : XtraForm, IShopTBView, IViewBase
    {
        /// <summary>
        /// Backing field for ViewEntity. It is null until the first read or assignment, and
        /// ShowViewForAddShop resets it to null.
        /// </summary>
        private ShopViewEntity _viewEntity = null;
        private Renrafen.ToolBox.Controls.RenrafenLabel renrafenLabel1;
        private Renrafen.ToolBox.Controls.RenrafenLabel renrafenLabel2;
        private TextEdit txtAcount;
        private TextEdit txtShopName;
        private LabelControl label1;
        private System.Windows.Forms.LinkLabel lnkGetAuthCodeHelp;
        private GroupControl groupBox1;
        private Renrafen.ToolBox.Controls.RenrafenLabel renrafenLabel3;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        private PictureEdit pictureEdit1;
        private System.Windows.Forms.Label lblAuthCodeInfo;
        private SimpleButton btnGetAuthCode;
        private System.Windows.Forms.TextBox txtAuthCode;
        private SimpleButton btnPaste;
        private LabelControl labelControl1;
        private SimpleButton btnOrder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Order page address, which btnOrder_Click appends as the redirect target of the logout
        /// page.
        /// </summary>
        private string _orderUrl = "https://fuwu.taobao.com/ser/detail.htm?service_code=YOUR_SERVICE_CODE";
        private bool _showFree = false;
        private System.ComponentModel.IContainer components = null;

        public ShopTBView()
        {
            InitializeComponent();
            this.Icon = (System.Drawing.Icon)ToolServer.ToolBoxIcon;
          
            _showFree = DataConvert.ToBoolean(ToolServer.ConfigData.GetSysConfig("AppConfig", "Taobao", "ShowFree", ""));

        }

        /// <summary>
        /// Links the entity's Acount, AuthCode and ShopName properties to their text boxes by
        /// property name. A null entity is skipped, so assigning null to ViewEntity binds nothing
        /// until the getter builds a new one.
        /// </summary>
        private void RegisterCtlToShopViewEntity(ShopViewEntity viewEntity)
        {
            if (viewEntity == null)
                return;
            viewEntity.RelativePropertyToControl("Acount", txtAcount);
            viewEntity.RelativePropertyToControl("AuthCode", txtAuthCode);
            viewEntity.RelativePropertyToControl("ShopName", txtShopName);
        }

        /// <summary>
        /// Bindings between entity properties and the text boxes are made whenever an entity is
        /// created or assigned. Assigning null makes the next read build a fresh, bound entity.
        /// </summary>
        private Renrafen.ToolBox.ViewEntity.ShopViewEntity ViewEntity
        {
            get
            {
                if (_viewEntity == null)
                {
                    _viewEntity = new ShopViewEntity();
                    RegisterCtlToShopViewEntity(_viewEntity);
                }
                return _viewEntity;
            }
            set
            {
                _viewEntity = value;
                RegisterCtlToShopViewEntity(_viewEntity);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string checkInfo = "";
            // A non-empty checkInfo is shown in a message box and stops the save before the
            // presenter is called.
            ShopViewEntity viewEntity = this.GetShopViewEntity(out checkInfo);
            if (!string.IsNullOrEmpty(checkInfo))
            {
                MessageBox.Show(checkInfo);
                return;
            }

            // Presenter must be assigned before Save is clicked, because it is called here without
            // a null check.
            this.Presenter.OnSave(viewEntity);
        }

        /// <summary>
        /// Turns the auth box text into the entity. It decodes an optional prefixed form, strips
        /// JSON punctuation, and splits the text into comma-separated name:value pairs.
        /// access_token becomes AuthCode when present. The token fields fill the entity only when
        /// the box text mentions refresh_token. The shared ViewEntity is returned, not a copy, so
        /// in edit mode the caller's object is changed.
        /// </summary>
        private ShopViewEntity GetShopViewEntity(out string checkInfo)
        {
            checkInfo = "";

            string authCode = txtAuthCode.Text.Trim();
            // This prefix is nine characters long; the rest is Base16 text. The decoded form is
            // written back to the box so the later refresh_token check reads the decoded text.
            if (authCode.StartsWith("ABBACCADD"))
            {
                authCode = authCode.Substring(9);
                authCode = Base16.FromBase16(authCode);
                // Every "code=" in the decoded text is removed, not only a leading one.
                authCode = authCode.Replace("code=", "");
                txtAuthCode.Text = authCode;
            }

            // Braces, quotes and line breaks are removed so JSON-style input becomes plain
            // name:value pairs separated by commas.
            authCode = authCode.Replace("{", "");
            authCode = authCode.Replace("}", "");
            authCode = authCode.Replace("\"", "");

            authCode = authCode.Replace("\r", "");
            authCode = authCode.Replace("\n", "");


            // The pairs are split once, before authCode can be replaced by the token, so the
            // second loop still sees every field of the pasted text.
            string[] lines = authCode.Split(new char[] { ',' });

            // If the text names access_token but no pair matches, authCode stays the whole
            // stripped text. HasExpiryInfo still becomes true.
            if (authCode.IndexOf("access_token") > -1)
            {
                foreach (string line in lines)
                {
                    // Only the text between the first and second colon is kept as the value.
                    string[] entry = line.Split(new char[] { ':' });
                    if (entry.Length < 2)
                        continue;
                    string name = entry[0].Trim();
                    string value = entry[1].Trim();

                    // For example, the text {"access_token":"a%2Bb","refresh_token":"r"} is
                    // stripped to access_token:a%2Bb,refresh_token:r. The first pair gives the
                    // value a%2Bb, which UrlDecode turns into a+b. A literal + in a value would
                    // become a space.
                    if (name.Equals("access_token"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        authCode = value;
                        break;
                    }

                }
                this.ViewEntity.HasExpiryInfo = true;
            }
            else//没有超期内容
            {
                // Here authCode stays the stripped text and is saved as AuthCode as it is.
                this.ViewEntity.HasExpiryInfo = false;
            }

            string refreshToken = string.Empty;

            string user_nick = string.Empty;
            string w2_expires_in = string.Empty;

            string r2_expires_in = string.Empty;
            // This is read after the prefix branch may have rewritten the box, so it holds the
            // decoded text with its braces and quotes still in place.
            string inputRtKey = this.txtAuthCode.Text.Trim();

            string userId = string.Empty;

            // This checks the text box rather than authCode because authCode may already have been
            // cut down to the bare access token, which no longer holds the other keys.
            if (!string.IsNullOrEmpty(authCode) && inputRtKey.IndexOf("refresh_token") >= 0)
            {
                user_nick = "";
                w2_expires_in = "";
                r2_expires_in = "";

                userId = "";

                // A key that appears twice is overwritten by its later value in this loop, unlike
                // the access_token loop, which stops at the first match.
                foreach (string line in lines)
                {
                    string[] entry = line.Split(new char[] { ':' });
                    if (entry.Length < 2)
                        continue;
                    string name = entry[0].Trim();
                    string value = entry[1].Trim();

                    if (name.Equals("refresh_token"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        refreshToken = value;
                    }
                    else if (name.Equals("visitor_nick"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        user_nick = value;
                    }
                    else if (name.Equals("w2_expires_in"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        w2_expires_in = value;
                    }
                    else if (name.Equals("r2_expires_in"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        r2_expires_in = value;
                    }
                    else if (name.Equals("taobao_user_id"))
                    {
                        value = HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
                        userId = value;
                    }
                }
            }

            // These are copied from the boxes even though they are bound, so the entity ends up
            // holding the trimmed text.
            this.ViewEntity.ShopName = txtShopName.Text.Trim();
            this.ViewEntity.Acount = txtAcount.Text.Trim();
            this.ViewEntity.AuthCode = authCode;

            // userId is empty unless refresh_token was present and a taobao_user_id pair was
            // found.
            this.ViewEntity.UserId = DataConvert.ToLong(userId);

            // An expiry is TaobaoTime plus the given seconds, so 3600 gives one hour after
            // TaobaoTime. When the field is absent, the entity keeps whatever expiry it already
            // held, which matters in edit mode.
            if (!string.IsNullOrEmpty(w2_expires_in))
                this.ViewEntity.W2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(w2_expires_in));
            if (!string.IsNullOrEmpty(r2_expires_in))
                this.ViewEntity.R2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(r2_expires_in));

            // The system id and app credentials are set again on every save, whatever the entity
            // held before.
            this.ViewEntity.SysId = 1;
            this.ViewEntity.AppKey = Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppKey;
            this.ViewEntity.AppSecret = Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppSecret;
            // The same instance held in _viewEntity is returned.
            return this.ViewEntity;
        }

        /// <summary>
        /// Closing without setting DialogResult to OK makes both Show methods return false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region IShopTBView 成员

        private IShopTBPresenter _presenter;
        public Renrafen.ToolBox.Business.IPresenter.Shop.IShopTBPresenter Presenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                _presenter = value;
            }
        }

        /// <summary>
        /// Resets the form for a new shop and blocks until the dialog closes. It returns true only
        /// after a successful save.
        /// </summary>
        public bool ShowViewForAddShop()
        {
            // Enabled again because ShowViewForEditShop disables it, and the same form instance
            // may be shown again.
            txtAcount.Enabled = true;
            txtAcount.Text = "";
            txtAuthCode.Text = "";
            txtShopName.Text = "";
            // Clearing the entity makes the next save start from a new one instead of the last
            // shop shown.
            ViewEntity = null;

            // DialogResult is OK only when OnSaveSuc closed the form; Cancel or the close box
            // returns false.
            ShowDialog();
            if (this.DialogResult == DialogResult.OK)
                return true;
            return false;
        }

        /// <summary>
        /// viewEntity must not be null, since its fields are read straight away. The dialog blocks
        /// until it is closed.
        /// </summary>
        public bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity viewEntity)
        {
            // The account cannot be changed when editing an existing shop.
            txtAcount.Enabled = false;
            // Filling the account may run txtAcount_EditValueChanged, which can copy it into the
            // shop name. Setting txtShopName afterwards restores the stored name.
            txtAcount.Text = viewEntity.Acount;
            txtAuthCode.Text = viewEntity.AuthCode;

            txtShopName.Text = viewEntity.ShopName;

            // The caller's entity is bound and filled in place, so a save updates that same
            // object.
            ViewEntity = viewEntity;

            ShowDialog();
            if (this.DialogResult == DialogResult.OK)
                return true;
            return false;
        }

        /// <summary>
        /// The error shown comes from this view's own ViewEntity, not from the argument. The
        /// argument only decides whether anything is shown at all.
        /// </summary>
        public void OnSaveFail(ShopViewEntity viewEntity)
        {
            // Nothing is shown when the presenter passes no entity.
            if (viewEntity == null)
                return;
            Renrafen.ToolBox.Common.ErrInfoShow.ShowError(this.ViewEntity);
        }

        /// <summary>
        /// Setting DialogResult before Close is what makes the Show methods return true.
        /// </summary>
        public void OnSaveSuc()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        private void txtAcount_EditValueChanged(object sender, EventArgs e)
        {
            string acount = txtAcount.Text.Trim();
            // The shop name follows the account only while it is empty or differs from it by one
            // character at the end. For example, typing "abc" to "abcd" with shop name "abc"
            // copies the new account, and so does backspacing "abcd" to "abc" with shop name
            // "abcd". A name the user changed by hand is kept.
            if (txtShopName.Text.Trim().Length == 0 ||
                (
                (acount.IndexOf(txtShopName.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0 && txtShopName.Text.Trim().Length + 1 == acount.Length) ||
                 (txtShopName.Text.Trim().IndexOf(acount, StringComparison.OrdinalIgnoreCase) == 0 && txtShopName.Text.Trim().Length == acount.Length + 1)
                )
                )
            {
                // This does not run the handler again, because only txtAcount is wired to it.
                txtShopName.Text = acount;
            }

            
        }

        /// <summary>
        /// The box is cleared first, so the paste replaces the text instead of adding to it. An
        /// empty or unreadable clipboard leaves the box empty and shows a prompt.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            txtAuthCode.Text = "";
            string s = null;
            // Reading the clipboard can throw; the exception is swallowed and treated like an
            // empty clipboard.
            try
            {
                s = System.Windows.Forms.Clipboard.GetText();//读取剪切板中的字符串
            }
            catch { }
            if (!string.IsNullOrEmpty(s))
            {
                txtAuthCode.Text = s;
            }
            else
            {
                MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码，再单击本按钮");
            }
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // This opens the order page through the logout page's redirect.
            string url = "http://login.taobao.com/member/logout.jhtml?f=top&out=true&redirectURL=" + _orderUrl;
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void lnkGetAuthCodeHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "Url", "ManualGetTaoBaoAuthCode");
            // When no URL is configured, the built-in help page is used.
            if (string.IsNullOrEmpty(url))
                url = "http://www.helpcenter.example/Help.aspx?id=1718";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// Builds the authorize address from the cached app key with response_type=code and opens
        /// it in the default browser. Nothing is read back into the form, so the user still has to
        /// paste the result with btnPaste.
        /// </summary>
        private void btnGetAuthCode_Click(object sender, EventArgs e)
        {
            string appKey = Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppKey;
            string authUrl = "https://oauth.taobao.com/authorize?client_id=" + appKey + "&redirect_uri=http://callback.example/TopReback.aspx&response_type=code&state=pddtb";
            UrlUtil.OpenUrlUseDefaultBrowser(authUrl);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://container.api.taobao.com/container?appkey=";

            string appKey = Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppKey;

            // Removing appkey first keeps the empty appkey in the base URL from appearing twice.
            url = UrlUtil.RemoveParmFromUrl(url, "appkey");
            // The cached app key is added as the only appkey parameter.
            url = UrlUtil.AddParmToUrl(url, "appkey", appKey);

            // The link goes through the logout page with a redirect to the container page. It is
            // copied to the clipboard rather than opened.
            url = "http://login.taobao.com/member/logout.jhtml?f=top&out=true&redirectURL=" + url;


            // The finished link is placed on the clipboard and a confirmation is shown.
            Clipboard.SetDataObject(url);//复制
            DevExpress.XtraEditors.XtraMessageBox.Show("复制成功，请在浏览器中粘贴链接打开");
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its
        /// controls.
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
        /// Creates and lays out the controls and wires each button and link to its handler. The
        /// auth box is multiline with an asterisk password character, and the window is fixed at
        /// 450 by 298 with no maximize or minimize buttons. The BeginInit, EndInit, SuspendLayout
        /// and ResumeLayout pairs enclose all property setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAcount = new DevExpress.XtraEditors.TextEdit();
            this.txtShopName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.lnkGetAuthCodeHelp = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOrder = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.btnGetAuthCode = new DevExpress.XtraEditors.SimpleButton();
            this.lblAuthCodeInfo = new System.Windows.Forms.Label();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.renrafenLabel3 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.renrafenLabel1 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.renrafenLabel2 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAcount
            // 
            this.txtAcount.Location = new System.Drawing.Point(81, 14);
            this.txtAcount.Name = "txtAcount";
            this.txtAcount.Size = new System.Drawing.Size(215, 21);
            this.txtAcount.TabIndex = 1;
            this.txtAcount.EditValueChanged += new System.EventHandler(this.txtAcount_EditValueChanged);
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(82, 44);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(214, 21);
            this.txtShopName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(305, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "不多于30个字符";
            // 
            // lnkGetAuthCodeHelp
            // 
            this.lnkGetAuthCodeHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkGetAuthCodeHelp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lnkGetAuthCodeHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkGetAuthCodeHelp.Location = new System.Drawing.Point(296, 178);
            this.lnkGetAuthCodeHelp.Name = "lnkGetAuthCodeHelp";
            this.lnkGetAuthCodeHelp.Size = new System.Drawing.Size(125, 16);
            this.lnkGetAuthCodeHelp.TabIndex = 6;
            this.lnkGetAuthCodeHelp.TabStop = true;
            this.lnkGetAuthCodeHelp.Text = "获取授权码帮助";
            this.lnkGetAuthCodeHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetAuthCodeHelp_LinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnOrder);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.btnPaste);
            this.groupBox1.Controls.Add(this.txtAuthCode);
            this.groupBox1.Controls.Add(this.btnGetAuthCode);
            this.groupBox1.Controls.Add(this.lblAuthCodeInfo);
            this.groupBox1.Controls.Add(this.pictureEdit1);
            this.groupBox1.Controls.Add(this.renrafenLabel3);
            this.groupBox1.Controls.Add(this.lnkGetAuthCodeHelp);
            this.groupBox1.Controls.Add(this.renrafenLabel1);
            this.groupBox1.Controls.Add(this.renrafenLabel2);
            this.groupBox1.Controls.Add(this.txtAcount);
            this.groupBox1.Controls.Add(this.txtShopName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 233);
            this.groupBox1.TabIndex = 11;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(383, 178);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 16);
            this.linkLabel1.TabIndex = 98;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "复制链接";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(88, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 14);
            this.label3.TabIndex = 58;
            this.label3.Text = "3.复制后，请单击";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 14);
            this.label2.TabIndex = 57;
            this.label2.Text = "2.已订购用户，请";
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(307, 94);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(108, 23);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = "订购";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 14);
            this.label4.TabIndex = 55;
            this.label4.Text = "1.首次配置，请先";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(305, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(125, 14);
            this.labelControl1.TabIndex = 54;
            this.labelControl1.Text = "输入淘宝/天猫店旺旺号";
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(196, 200);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(108, 23);
            this.btnPaste.TabIndex = 7;
            this.btnPaste.Text = "粘贴授权码";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Location = new System.Drawing.Point(81, 74);
            this.txtAuthCode.Multiline = true;
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.PasswordChar = '*';
            this.txtAuthCode.Size = new System.Drawing.Size(215, 120);
            this.txtAuthCode.TabIndex = 3;
            // 
            // btnGetAuthCode
            // 
            this.btnGetAuthCode.Location = new System.Drawing.Point(307, 152);
            this.btnGetAuthCode.Name = "btnGetAuthCode";
            this.btnGetAuthCode.Size = new System.Drawing.Size(108, 23);
            this.btnGetAuthCode.TabIndex = 5;
            this.btnGetAuthCode.Text = "获取并复制授权码";
            this.btnGetAuthCode.Click += new System.EventHandler(this.btnGetAuthCode_Click);
            // 
            // lblAuthCodeInfo
            // 
            this.lblAuthCodeInfo.AutoSize = true;
            this.lblAuthCodeInfo.ForeColor = System.Drawing.Color.Black;
            this.lblAuthCodeInfo.Location = new System.Drawing.Point(82, 204);
            this.lblAuthCodeInfo.Name = "lblAuthCodeInfo";
            this.lblAuthCodeInfo.Size = new System.Drawing.Size(0, 14);
            this.lblAuthCodeInfo.TabIndex = 41;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 232);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(438, 1);
            this.pictureEdit1.TabIndex = 17;
            // 
            // renrafenLabel3
            // 
            this.renrafenLabel3.AutoSize = true;
            this.renrafenLabel3.Location = new System.Drawing.Point(28, 78);
            this.renrafenLabel3.Name = "renrafenLabel3";
            this.renrafenLabel3.ShowSuffix = true;
            this.renrafenLabel3.Size = new System.Drawing.Size(50, 14);
            this.renrafenLabel3.SuffixColor = System.Drawing.Color.Red;
            this.renrafenLabel3.SuffixText = "*";
            this.renrafenLabel3.TabIndex = 11;
            this.renrafenLabel3.Text = "授权码*";
            // 
            // renrafenLabel1
            // 
            this.renrafenLabel1.AutoSize = true;
            this.renrafenLabel1.Location = new System.Drawing.Point(3, 17);
            this.renrafenLabel1.Name = "renrafenLabel1";
            this.renrafenLabel1.ShowSuffix = true;
            this.renrafenLabel1.Size = new System.Drawing.Size(74, 14);
            this.renrafenLabel1.SuffixColor = System.Drawing.Color.Red;
            this.renrafenLabel1.SuffixText = "*";
            this.renrafenLabel1.TabIndex = 1;
            this.renrafenLabel1.Text = "淘宝会员名*";
            // 
            // renrafenLabel2
            // 
            this.renrafenLabel2.AutoSize = true;
            this.renrafenLabel2.Location = new System.Drawing.Point(16, 47);
            this.renrafenLabel2.Name = "renrafenLabel2";
            this.renrafenLabel2.ShowSuffix = true;
            this.renrafenLabel2.Size = new System.Drawing.Size(62, 14);
            this.renrafenLabel2.SuffixColor = System.Drawing.Color.Red;
            this.renrafenLabel2.SuffixText = "*";
            this.renrafenLabel2.TabIndex = 2;
            this.renrafenLabel2.Text = "网店名称*";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(261, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(347, 239);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ShopTBView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 270);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 298);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 298);
            this.Name = "ShopTBView";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "淘宝/天猫店配置";
            ((System.ComponentModel.ISupportInitialize)(this.txtAcount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
