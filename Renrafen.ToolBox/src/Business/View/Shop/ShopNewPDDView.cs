/*
 * Dialog for adding or editing an authorization-code shop. The user enters a shop name and account
 * and pastes the authorization text. Save copies these into a ShopViewEntity with sysId 26, fills
 * in the tokens parsed from the text, and passes the entity to ShopAuthCodePresenter.OnSave.
 * OnSaveSuc closes the dialog with OK, while OnSaveFail shows the entity's error and leaves the
 * dialog open. The two Show methods reset the controls and the bound entity before showing the
 * dialog modally, and return true only when it ends with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.View.Shop
{
    /// <summary>
    /// 授权码网店（虾皮）的添加与编辑：粘贴授权页给出的授权信息
    /// （shop_id、merchant_id、access_token、refresh_token、expire_in，名称:值，逗号分隔）
    /// </summary>
    internal class ShopNewPDDView : XtraForm, IShopNewPDDView
    {
        /// <summary>
        /// Entity being added or edited. It stays null until first read through ViewEntity, which
        /// then creates and binds one.
        /// </summary>
        private ShopViewEntity _viewEntity = null;
        private TextEdit txtShopName;
        private TextEdit txtAcount;
        private TextBox txtAuthCode;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public ShopNewPDDView()
        {
            Text = "虾皮网店授权";
            ClientSize = new System.Drawing.Size(400, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtShopName = new TextEdit();
            txtAcount = new TextEdit();
            txtAuthCode = new TextBox();
            txtAuthCode.Multiline = true;
            // Rows sit 30 pixels apart from top 12. The authorization box is 110 high and ends at
            // 182, above the buttons at 200.
            AddRow("网店名称", txtShopName, 12, 22);
            AddRow("网店账号", txtAcount, 42, 22);
            AddRow("授权信息", txtAuthCode, 72, 110);
            // Account text as of the previous change, captured by the handler below. It lets the
            // handler tell a name copied from the account apart from one the user typed.
            string lastAcount = string.Empty;
            txtAcount.TextChanged += delegate
            {
                // 名称未自行填写（空，或仍是上次的账号）时跟着账号走
                if ((txtShopName.Text.Trim().Length == 0 || txtShopName.Text.Trim() == lastAcount) && txtAcount.Enabled)
                {
                    // Example: account "abc" with an empty name copies "abc". Changing the account
                    // to "abcd" copies again, because the name still equals lastAcount, but a
                    // typed name such as "Shop A" is kept. The Enabled check stops this while
                    // editing, where the account box is disabled.
                    txtShopName.Text = txtAcount.Text.Trim();
                }
                lastAcount = txtAcount.Text.Trim();
            };

            btnSave = new SimpleButton();
            btnSave.Text = "保存";
            btnSave.SetBounds(232, 200, 75, 25);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(313, 200, 75, 25);
            // Only Cancel carries a DialogResult. Save does not close the form itself, so the
            // dialog stays open until OnSaveSuc sets OK.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Places the caption at x 12, 3 pixels lower so it lines up with the text, and the control
        /// at x 88, 300 wide, at the given top and height.
        /// </summary>
        private void AddRow(string caption, Control control, int top, int height)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.SetBounds(12, top + 3, 70, 20);
            control.SetBounds(88, top, 300, height);
            Controls.Add(label);
            Controls.Add(control);
        }

        private ShopViewEntity ViewEntity
        {
            get
            {
                // Reading creates and binds a fresh entity when none is set, so ShowViewForAddShop
                // only has to assign null to start over.
                if (_viewEntity == null)
                {
                    ViewEntity = new ShopViewEntity();
                }
                return _viewEntity;
            }
            set
            {
                _viewEntity = value;
                // Links each property name to its control. Both Acount and loginInfo map to the
                // account box.
                if (_viewEntity != null)
                {
                    _viewEntity.RelativePropertyToControl("Acount", txtAcount);
                    _viewEntity.RelativePropertyToControl("ShopName", txtShopName);
                    _viewEntity.RelativePropertyToControl("AuthCode", txtAuthCode);
                    _viewEntity.RelativePropertyToControl("loginInfo", txtAcount);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Fields are copied from the controls on every click, overwriting what an edited
            // entity held. Sysid 26 is the value of ShopPresenter_PDDAuth.
            ShopViewEntity viewEntity = ViewEntity;
            viewEntity.SysId = 26;
            viewEntity.SysName = "虾皮";
            viewEntity.ShopName = txtShopName.Text.Trim();
            viewEntity.Acount = txtAcount.Text.Trim();
            viewEntity.IsLast = true;
            SetAuthInfo(viewEntity, txtAuthCode.Text);
            ShopAuthCodePresenter.OnSave(viewEntity);
        }

        /// <summary>
        /// 有 merchant_id 的为主账号授权（UseApi 存 merchant_id，Appsecret/Awssecret 存刷新/访问令牌），
        /// 否则为单店授权（UseApi=100，令牌存 *_shop 字段）
        /// </summary>
        private void SetAuthInfo(ShopViewEntity viewEntity, string authText)
        {
            // Braces and quotes are dropped and line breaks become commas. This reduces both a
            // pasted JSON object and one name:value per line to comma-separated pairs. Example:
            // {"shop_id":123,"access_token":"t1","expire_in":14400} becomes
            // shop_id:123,access_token:t1,expire_in:14400.
            authText = authText.Replace("{", "").Replace("}", "").Replace("\"", "").Replace("\r", "").Replace("\n", ",");
            string shopId = null, merchantId = null, accessToken = null, refreshToken = null, code = null;
            double expireIn = 0;
            foreach (string line in authText.Split(','))
            {
                // Splits only at the first colon, so a value that holds colons stays whole. Pieces
                // without a colon, such as empty ones, are skipped. A name given twice keeps its
                // last value.
                string[] entry = line.Split(new char[] { ':' }, 2);
                if (entry.Length < 2)
                {
                    continue;
                }
                string name = entry[0].Trim();
                string value = entry[1].Trim();
                if (name == "shop_id") shopId = value;
                else if (name == "merchant_id" || name == "main_account_id") merchantId = value;
                else if (name == "access_token") accessToken = value;
                else if (name == "refresh_token") refreshToken = value;
                else if (name == "expire_in") expireIn = DataConvert.ToDouble(value);
                else if (name == "code") code = value;
            }
            // Without an access token nothing is written, not even the code, and the entity keeps
            // its earlier auth fields.
            if (string.IsNullOrEmpty(accessToken))
            {
                return;
            }
            viewEntity.AuthCode = code;
            if (!string.IsNullOrEmpty(shopId))
            {
                viewEntity.AppKey = shopId;
                viewEntity.ShopeeShopId = shopId;
            }
            if (!string.IsNullOrEmpty(merchantId))
            {
                viewEntity.UseApi = DataConvert.ToInt(merchantId);
                viewEntity.AppSecret = refreshToken;
                viewEntity.AwsSecret = accessToken;
                // expire_in counts seconds from now, so 14400 gives an expiry four hours after the
                // click.
                viewEntity.R2_expires_in = DateTime.Now.AddSeconds(expireIn);
            }
            else
            {
                // With no merchant id, the shop is marked with UseApi 100 and its tokens go into
                // the shop-level fields.
                viewEntity.UseApi = 100;
                viewEntity.Refresh_token_shop = refreshToken;
                viewEntity.Access_token_shop = accessToken;
                viewEntity.R2_expires_in_shop = DateTime.Now.AddSeconds(expireIn);
            }
            // Set one month ahead in both branches, whatever expire_in holds.
            viewEntity.W2_expires_in = DateTime.Now.AddMonths(1);
        }

        #region IShopNewPDDView 成员

        public bool Turn { get; set; }

        public IShopTaobaoPresenter Presenter { get; set; }

        public IShopAuthCodePresenter ShopAuthCodePresenter { get; set; }

        public void OnSaveSuc()
        {
            // Setting DialogResult ends the modal loop, so ShowDialog in the Show methods returns
            // OK and they return true.
            DialogResult = DialogResult.OK;
            Close();
        }

        public void OnSaveFail(ShopViewEntity viewEntity)
        {
            // A null entity is ignored. Otherwise its recorded error is shown and the dialog stays
            // open for correction.
            if (viewEntity == null)
            {
                return;
            }
            ErrInfoShow.ShowError(viewEntity);
        }

        public bool ShowViewForAddShop()
        {
            // Enabling the account box lets the name follow the account again. Clearing the name
            // before the account means the handler sees an empty name.
            txtAcount.Enabled = true;
            txtShopName.Text = string.Empty;
            txtAcount.Text = string.Empty;
            txtAuthCode.Text = string.Empty;
            // Dropping the entity makes the next ViewEntity read create and bind a new one, so
            // nothing carries over from an earlier shop.
            ViewEntity = null;
            return ShowDialog() == DialogResult.OK;
        }

        public bool ShowViewForEditShop(ShopViewEntity viewEntity)
        {
            // The account cannot be changed while editing, and disabling the box before filling it
            // keeps the handler from copying it over the name. The authorization box starts empty,
            // so saving without pasting leaves the entity's tokens as they were.
            txtAcount.Enabled = false;
            txtAcount.Text = viewEntity.Acount;
            txtShopName.Text = viewEntity.ShopName;
            txtAuthCode.Text = string.Empty;
            // The caller's own entity is bound and filled in place by Save.
            ViewEntity = viewEntity;
            return ShowDialog() == DialogResult.OK;
        }

        #endregion
    }
}
