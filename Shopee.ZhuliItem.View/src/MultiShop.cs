/*
 * Lets the user tick the shops that catches are assigned to at random. showView fills the list
 * from the shops of system 26 and opens the dialog modally; OK saves the ticked shop ids to the
 * MultiShop setting text and a region value to the user config. _shops and the list items are
 * filled in the same order, so a checked index maps straight to its shop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 多店铺随机分配：选择抓取的商品随机分到哪些店铺，保存在设置文本 MultiShop 中（逗号分隔的店铺编号）
    /// </summary>
    public class MultiShop : XtraForm
    {
        private CheckedListBox clbShop;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private List<Sys_shop> _shops = new List<Sys_shop>();

        public MultiShop()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出虾皮店铺，已选的和当前店铺打勾
        /// </summary>
        public DialogResult showView(int shopId)
        {
            // An empty setting splits into a single empty string, which matches no shop id.
            List<string> selected = new List<string>(APIRequest.Category2Txt("MultiShop").Split(','));
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                _shops.Add(shop);
                string label = shop.Name + " - " + (shop.Isdefault ? "全球 - " : "") + APIRequest.DictionCountry(APIRequest.GetShopSiteNo(shop));
                // The shop passed in is always ticked, whether or not it was saved before.
                this.clbShop.Items.Add(label, shop.Id == shopId || selected.Contains(DataConvert.ToString(shop.Id)));
            }
            return this.ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> ids = new List<string>();
            string region = "";
            foreach (int index in this.clbShop.CheckedIndices)
            {
                ids.Add(DataConvert.ToString(_shops[index].Id));
                // Only the first ticked shop decides the region: 全球 if it is a default shop,
                // otherwise an empty string.
                if (ids.Count == 1 && _shops[index].Isdefault) region = "全球";
            }
            if (ids.Count == 0)
            {
                XtraMessageBox.Show("请选择需要随机分配的店铺");
                return;
            }
            APIRequest.Category2Txt("MultiShop", string.Join(",", ids.ToArray()));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "MultiSite", region);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.clbShop = new CheckedListBox();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.clbShop.CheckOnClick = true;
            this.clbShop.Location = new System.Drawing.Point(12, 12);
            this.clbShop.Name = "clbShop";
            this.clbShop.Size = new System.Drawing.Size(360, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(196, 262);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(287, 262);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 300);
            this.Controls.AddRange(new Control[] { this.clbShop, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MultiShop";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "多店铺随机分配";
            this.ResumeLayout(false);
        }
    }
}
