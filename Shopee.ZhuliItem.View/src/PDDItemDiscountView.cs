/*
 * Edits one item's discount rate in a dialog. EditItem loads the item, its SKUs and its shop,
 * fills in the rate, hides Save in view mode and lists each SKU with its original price and
 * computed discount price. Any edit to the rate recomputes the whole grid. Save accepts a rate of
 * at least 0 and below 100, stores the rate and each SKU's discount price, and saves them through
 * Presenter. The constructor sets only OrderListPresenter, so Presenter must be assigned before
 * Save is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 商品折扣：折扣率(%)，各规格按原价算出折扣价，保存商品和规格
    /// </summary>
    public class PDDItemDiscountView : XtraForm
    {
        private LabelControl lblName;
        private LabelControl lblRate;
        private TextEdit txtDiscountRate;
        private DataGridView dgvSku;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private Sp_pddItem _item;
        private IList<Sp_sku> _skuList;
        private Sys_shop _shop;

        public PDDItemDiscountView(IOrderListPresenter orderListPresenter)
        {
            OrderListPresenter = orderListPresenter;
            InitializeComponent();
        }

        public IPDDItemPresenter Presenter { get; set; }

        public IOrderListPresenter OrderListPresenter { get; set; }

        public string SiteNo { get; set; }

        public void EditItem(Sp_pddItem item, IList<Sp_sku> skuList, string siteNo, bool isView)
        {
            _item = item;
            // A null SKU list becomes an empty list, so the grid and Save loops simply do nothing.
            _skuList = skuList ?? new List<Sp_sku>();
            SiteNo = siteNo;
            // The shop feeds the discount price calculation in ShowPrices and btnOk_Click.
            _shop = ToolServer.ShopData.GetShopById(item.ShopId);
            this.lblName.Text = item.Goods_name;
            this.txtDiscountRate.Text = item.discount_rate;
            this.btnOk.Visible = !isView;
            ShowPrices();
        }

        /// <summary>
        /// 按折扣率算出每个规格的折扣价
        /// </summary>
        private void ShowPrices()
        {
            decimal rate = DataConvert.ToDecimal(this.txtDiscountRate.Text.Trim());
            this.dgvSku.Rows.Clear();
            foreach (Sp_sku sku in _skuList)
            {
                int i = this.dgvSku.Rows.Add();
                this.dgvSku.Rows[i].Cells["规格"].Value = sku.Spec;
                this.dgvSku.Rows[i].Cells["原价(CNY)"].Value = sku.Price;
                // The discount price depends on the shop, the SKU price, the rate and the item
                // weight, which are the values passed here.
                this.dgvSku.Rows[i].Cells["折扣价"].Value = APIRequest.getPriceDiscountV2(_shop, sku.Price, rate, true, false, _item.weight);
            }
        }

        private void txtDiscountRate_TextChanged(object sender, EventArgs e)
        {
            // Skips recalculation until EditItem has supplied an item.
            if (_item != null) ShowPrices();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal rate = DataConvert.ToDecimal(this.txtDiscountRate.Text.Trim());
            // 0 is accepted and 99.5 is too; 100 and negative rates are rejected.
            if (rate < 0 || rate >= 100)
            {
                XtraMessageBox.Show("折扣率请输入0到99之间的数字");
                return;
            }
            // A rate of 0 clears both the item's rate and each SKU's discount price to empty
            // strings.
            _item.discount_rate = rate == 0 ? "" : DataConvert.ToString(rate);
            foreach (Sp_sku sku in _skuList)
            {
                sku.Discount_price = rate == 0 ? "" : APIRequest.getPriceDiscountV2(_shop, sku.Price, rate, true, false, _item.weight);
            }
            Presenter.Save(_item, null, _skuList);
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new LabelControl();
            this.lblRate = new LabelControl();
            this.txtDiscountRate = new TextEdit();
            this.dgvSku = new DataGridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).BeginInit();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblRate.Name = "lblRate";
            this.lblRate.Location = new System.Drawing.Point(12, 42);
            this.lblRate.Text = "折扣率(%)：";
            this.txtDiscountRate.Location = new System.Drawing.Point(100, 39);
            this.txtDiscountRate.Name = "txtDiscountRate";
            this.txtDiscountRate.Size = new System.Drawing.Size(80, 21);
            this.txtDiscountRate.TextChanged += new EventHandler(this.txtDiscountRate_TextChanged);
            this.dgvSku.AllowUserToAddRows = false;
            this.dgvSku.Columns.Add("规格", "规格");
            this.dgvSku.Columns.Add("原价(CNY)", "原价(CNY)");
            this.dgvSku.Columns.Add("折扣价", "折扣价");
            this.dgvSku.Columns["规格"].Width = 260;
            this.dgvSku.Location = new System.Drawing.Point(12, 70);
            this.dgvSku.Name = "dgvSku";
            this.dgvSku.ReadOnly = true;
            this.dgvSku.Size = new System.Drawing.Size(560, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(396, 380);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 380);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 418);
            this.Controls.AddRange(new Control[] { this.lblName, this.lblRate, this.txtDiscountRate, this.dgvSku, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PDDItemDiscountView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品折扣";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
