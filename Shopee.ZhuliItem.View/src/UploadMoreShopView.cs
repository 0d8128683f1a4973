/*
 * Shows a modal list with one uclMoreShopControl row per shop and returns the checked rows as a
 * map from shop id to item. OrderListPresenter must be set before Initshop, which gives it to each
 * row and calls it for each shop's templates and top-level categories (parent key 0). After
 * showView returns OK, UploadMoreShopList holds at most 10 entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 抓取到多店铺：每个虾皮店铺一行（模板和类目），勾选的店铺组成 UploadMoreShopList（店铺编号 → 模板和类目）
    /// </summary>
    public class UploadMoreShopView : XtraForm
    {
        private FlowLayoutPanel flpShop;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public UploadMoreShopView()
        {
            InitializeComponent();
        }

        public IOrderListPresenter OrderListPresenter { get; set; }

        public Dictionary<int, Sp_pddItem> UploadMoreShopList { get; set; }

        /// <summary>
        /// shopList 为空时列出全部虾皮店铺；selected 中已有的店铺预先勾选并带出模板和类目
        /// </summary>
        public void Initshop(List<Sys_shop> shopList, Dictionary<int, Sp_pddItem> selected)
        {
            // A null or empty list is replaced by whatever ToolServer.ShopData.GetShopsBySys
            // returns for system number 26.
            if (shopList == null || shopList.Count == 0)
            {
                shopList = new List<Sys_shop>(ToolServer.ShopData.GetShopsBySys(new int[] { 26 }));
            }
            foreach (Sys_shop shop in shopList)
            {
                string siteNo = APIRequest.GetShopSiteNo(shop);
                int shopType = APIRequest.GetShopType(shop);
                uclMoreShopControl control = new uclMoreShopControl();
                control.OrderListPresenter = OrderListPresenter;
                Sp_pddItem item = null;
                // With no selection map, or a shop that is not in it, item stays null and the row
                // starts with no preset.
                if (selected != null) selected.TryGetValue(shop.Id, out item);
                control.InitShop(shop, OrderListPresenter.getTemplateByShop(shop.Id, siteNo, shopType), OrderListPresenter.getCategoryItemByParentKey(0, siteNo, shopType), item);
                this.flpShop.Controls.Add(control);
            }
        }

        public DialogResult showView()
        {
            return this.ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Dictionary<int, Sp_pddItem> list = new Dictionary<int, Sp_pddItem>();
            foreach (Control c in this.flpShop.Controls)
            {
                uclMoreShopControl control = c as uclMoreShopControl;
                if (control != null && control.Checked)
                {
                    control._item.ShopId = control.ShopId;
                    list[control.ShopId] = control._item;
                }
            }
            // For example, 11 checked rows show the message and return, so the dialog stays open
            // and UploadMoreShopList keeps its old value.
            if (list.Count > 10)
            {
                XtraMessageBox.Show("最多选择10个店铺");
                return;
            }
            UploadMoreShopList = list;
            // Setting DialogResult closes the modal dialog and makes showView return OK. Cancel is
            // the form's CancelButton, so Esc or Cancel closes without touching
            // UploadMoreShopList.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.flpShop = new FlowLayoutPanel();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.flpShop.AutoScroll = true;
            this.flpShop.FlowDirection = FlowDirection.TopDown;
            this.flpShop.WrapContents = false;
            this.flpShop.Location = new System.Drawing.Point(12, 12);
            this.flpShop.Name = "flpShop";
            this.flpShop.Size = new System.Drawing.Size(760, 400);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(596, 422);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(687, 422);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 460);
            this.Controls.AddRange(new Control[] { this.flpShop, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UploadMoreShopView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "抓取到多个店铺";
            this.ResumeLayout(false);
        }
    }
}
