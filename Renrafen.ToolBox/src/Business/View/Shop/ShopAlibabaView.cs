using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.View.Shop
{
    /// <summary>
    /// 1688 网店的添加与编辑：粘贴 1688 授权返回的 access_token、refresh_token、expires_in（名称:值，逗号分隔）
    /// </summary>
    internal class ShopAlibabaView : XtraForm, IShopAlibabaView
    {
        /// <summary>
        /// Stays null until the ViewEntity getter creates one; ShowViewForAddShop resets it to null
        /// so each add starts from a new entity.
        /// </summary>
        private ShopViewEntity _viewEntity = null;
        private TextEdit txtShopName;
        private TextEdit txtAcount;
        private TextBox txtAuthCode;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public ShopAlibabaView()
        {
            Text = "1688网店授权";
            ClientSize = new System.Drawing.Size(400, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtShopName = new TextEdit();
            txtAcount = new TextEdit();
            txtAuthCode = new TextBox();
            // Multiline keeps the pasted line breaks, which btnSave_Click turns into commas before
            // splitting.
            txtAuthCode.Multiline = true;
            AddRow("网店名称", txtShopName, 12, 22);
            AddRow("1688账号", txtAcount, 42, 22);
            AddRow("授权码", txtAuthCode, 72, 110);

            btnSave = new SimpleButton();
            btnSave.Text = "保存";
            btnSave.SetBounds(232, 200, 75, 25);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(313, 200, 75, 25);
            // The Cancel result ends ShowDialog, so both ShowView methods return false.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            CancelButton = btnCancel;
        }

        private void AddRow(string caption, Control control, int top, int height)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.SetBounds(12, top + 3, 70, 20);
            control.SetBounds(88, top, 300, height);
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// Setting a non-null entity also binds its Acount, ShopName and AuthCode properties to the
        /// text boxes.
        /// </summary>
        private ShopViewEntity ViewEntity
        {
            get
            {
                if (_viewEntity == null)
                {
                    // Goes through the setter, not the field, so the new entity also gets its
                    // control bindings.
                    ViewEntity = new ShopViewEntity();
                }
                return _viewEntity;
            }
            set
            {
                _viewEntity = value;
                if (_viewEntity != null)
                {
                    _viewEntity.RelativePropertyToControl("Acount", txtAcount);
                    _viewEntity.RelativePropertyToControl("ShopName", txtShopName);
                    _viewEntity.RelativePropertyToControl("AuthCode", txtAuthCode);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ShopViewEntity viewEntity = ViewEntity;
            viewEntity.SysId = 7;
            viewEntity.ShopName = txtShopName.Text.Trim();
            viewEntity.Acount = txtAcount.Text.Trim();

            // Braces, quotes and CRs are removed and newlines become commas, so pasted JSON and
            // one name:value per line split the same way. For example,
            // {"access_token":"abc","expires_in":"3600"} becomes access_token:abc,expires_in:3600.
            string authText = txtAuthCode.Text.Replace("{", "").Replace("}", "").Replace("\"", "").Replace("\r", "").Replace("\n", ",");
            foreach (string line in authText.Split(','))
            {
                // Splits at the first colon only, so a value that contains colons stays whole; a
                // piece with no colon is skipped.
                string[] entry = line.Split(new char[] { ':' }, 2);
                if (entry.Length < 2)
                {
                    continue;
                }
                string name = entry[0].Trim();
                string value = entry[1].Trim();
                if (name == "access_token")
                {
                    viewEntity.AuthCode = value;
                }
                else if (name == "refresh_token")
                {
                    // The refresh token is kept in AppSecret.
                    viewEntity.AppSecret = value;
                }
                else if (name == "expires_in")
                {
                    // expires_in is seconds from the moment Save is clicked, so 3600 gives an
                    // expiry one hour later.
                    viewEntity.R2_expires_in = DateTime.Now.AddSeconds(DataConvert.ToDouble(value));
                }
                else if (name == "refresh_token_timeout" && value.Length >= 14)
                {
                    // Only the first 14 characters are read as yyyyMMddHHmmss, and shorter values
                    // are skipped. ParseExact throws if those characters are not a valid date.
                    viewEntity.W2_expires_in = DateTime.ParseExact(value.Substring(0, 14), "yyyyMMddHHmmss", null);
                }
            }
            // Names that are missing from the text leave the entity's earlier values in place.
            Presenter.OnSave(viewEntity);
        }

        #region IShopAlibabaView 成员

        public IShopAlibabaPresenter Presenter { get; set; }

        public void OnSaveSuc()
        {
            // Ends ShowDialog with OK, so the ShowView methods return true.
            DialogResult = DialogResult.OK;
            Close();
        }

        public void OnSaveFail(ShopViewEntity viewEntity)
        {
            // A null entity has no error to show.
            if (viewEntity == null)
            {
                return;
            }
            ErrInfoShow.ShowError(viewEntity);
        }

        public bool ShowViewForAddShop()
        {
            txtAcount.Enabled = true;
            txtShopName.Text = string.Empty;
            txtAcount.Text = string.Empty;
            txtAuthCode.Text = string.Empty;
            ViewEntity = null;
            return ShowDialog() == DialogResult.OK;
        }

        public bool ShowViewForEditShop(ShopViewEntity viewEntity)
        {
            // The account is locked in edit mode, and the pasted text only updates tokens.
            txtAcount.Enabled = false;
            txtAcount.Text = viewEntity.Acount;
            txtShopName.Text = viewEntity.ShopName;
            // The box is always empty on edit, so tokens that are not pasted again keep their
            // stored values.
            txtAuthCode.Text = string.Empty;
            ViewEntity = viewEntity;
            return ShowDialog() == DialogResult.OK;
        }

        #endregion
    }
}
