/*
 * Sets one fixed price on every SKU of the items the list presenter currently holds, skipping
 * items whose Upload_state is 1. The price is formatted once and written to each SKU with its
 * selling price cleared. It is then copied into the item's min and max single price so the item
 * matches its SKUs. Each item's SKUs are saved before the item itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 批量固定一口价：列表当前页未提交的商品，所有规格原价改为同一个价格
    /// </summary>
    public class BatchFixPriceView : XtraForm
    {
        private LabelControl lblPrice;
        private TextEdit txtPrice;
        private SimpleButton btnOk;
        private SimpleButton btnClose;

        public BatchFixPriceView()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal price = DataConvert.ToDecimal(this.txtPrice.Text.Trim());
            // Zero and negative prices are rejected before any item is changed.
            if (price <= 0)
            {
                XtraMessageBox.Show("请输入大于0的价格");
                return;
            }
            IOrderListPresenter presenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
            // Keeps at most two decimals and drops trailing zeros, e.g. 12.50 becomes "12.5" and 8
            // becomes "8".
            string value = price.ToString("0.##");
            int count = 0;
            if (presenter.ItemList != null)
            {
                foreach (Sp_pddItem item in presenter.ItemList)
                {
                    // Items with Upload_state 1 are neither changed nor counted.
                    if (item.Upload_state == 1) continue;
                    IList<Sp_sku> skus = presenter.getSkuByItemId(item.Id);
                    foreach (Sp_sku sku in skus)
                    {
                        sku.Price = value;
                        sku.Selling_price = "";
                    }
                    presenter.SaveSkuList(skus);
                    item.minSinglePrice = value;
                    item.maxSinglePrice = value;
                    presenter.SaveItem(item);
                    count++;
                }
            }
            // The count covers every item that was changed, including items with no SKUs.
            XtraMessageBox.Show("已修改" + count + "个商品");
        }

        private void InitializeComponent()
        {
            this.lblPrice = new LabelControl();
            this.txtPrice = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Location = new System.Drawing.Point(20, 24);
            this.lblPrice.Text = "一口价(人民币)：";
            this.txtPrice.Location = new System.Drawing.Point(130, 21);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(120, 21);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(74, 60);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "修改";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(165, 60);
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new System.Drawing.Size(280, 100);
            this.Controls.AddRange(new Control[] { this.lblPrice, this.txtPrice, this.btnOk, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BatchFixPriceView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量固定一口价";
            this.ResumeLayout(false);
        }
    }
}
