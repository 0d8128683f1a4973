/*
 * Modal dialog that applies one batch price change to a list of goods and their SKUs, where each
 * price group either sets a fixed new value or applies +, -, * or / with an operand to the stored
 * value. showView stores the two lists and opens the dialog, and both the close button and the
 * continue button run btnOk_Click. That handler reloads each item through Presenter, edits and
 * checks every item, saves the items, then edits each SKU and saves the SKU list in one call. The
 * original-price group (controls ending in Single) drives minSinglePrice, maxSinglePrice and SKU
 * Price, while the sold-price group (ending in Sold) drives Market_price and SKU Selling_price.
 * For SKUs, a rate looked up from the owning item's shop turns an original price into a selling
 * price.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    public partial class BatchEditPriceView : Form
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy; btnOk_Click replaces its entries with
        /// freshly loaded items, so the caller's list ends up holding the reloaded, edited objects.
        /// </summary>
        private IList<Sp_pddItem> _itemList = null;
        /// <summary>
        /// SKUs are edited in place and passed whole to Presenter.SaveSkuList at the end of
        /// btnOk_Click.
        /// </summary>
        private IList<Sp_sku> _skuList = null;

        public BatchEditPriceView()
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            // The combos are bound only after InitializeComponent because the controls are created
            // there; calling initCmb earlier would pass null.
            InitializeComponent();
            initCmb(cmbSold);
            initCmb(cmbSingle);
            initCmb(cmbTeam);
        }

        /// <summary>
        /// 初始化写死的下拉框
        /// </summary>
        /// <param name="cmb"></param>
        private void initCmb(ComboBox cmb)
        {
            // Each entry has the same Value and Name, so SelectedValue yields the operator symbol
            // itself, which the switch statements in btnOk_Click compare against "+", "-", "*" and
            // "/"; the designer's DropDownList style limits the choice to these entries.
            IList<Bean> list = new List<Bean>();

            Bean item = new Bean();
            item.Value = "+";
            item.Name = "+";
            list.Add(item);

            Bean item2 = new Bean();
            item2.Value = "-";
            item2.Name = "-";
            list.Add(item2);

            Bean item3 = new Bean();
            item3.Value = "*";
            item3.Name = "*";
            list.Add(item3);

            Bean item4 = new Bean();
            item4.Value = "/";
            item4.Name = "/";
            list.Add(item4);

            // DisplayMember and ValueMember are resolved by name at binding time, so they must
            // match the Bean property names.
            cmb.DataSource = list;
            cmb.DisplayMember = "Name";
            cmb.ValueMember = "Value";
        }

        /// <summary>
        /// Must be set by the caller before a price button is pressed, because btnOk_Click calls
        /// GetSpItem, SaveItem and SaveSkuList on it.
        /// </summary>
        public Shopee.ZhuliItem.IPresenter.IOrderListPresenter Presenter { get; set; }

        /// <summary>
        /// 显示当前页面
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="skuList"></param>
        public void showView(IList<Sp_pddItem> itemList, IList<Sp_sku> skuList)
        {
            _itemList = itemList;
            _skuList = skuList;
            // ShowDialog blocks until the form closes, so the caller resumes only after the dialog
            // ends.
            this.ShowDialog();
        }

        //更新-继续操作
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no item list nothing is edited or saved, and the handler goes straight to the
            // close-or-clear step.
            if (this._itemList != null)
            {
                // A press that stopped at a check leaves the goods changed in memory only, so
                // each press starts again from the stored goods.
                for (int i = 0; i < this._itemList.Count; i++)
                {
                    this._itemList[i] = this.Presenter.GetSpItem(this._itemList[i].Id);
                }
                foreach (Sp_pddItem item in this._itemList)
                {
                    // Sold-price group for the item: a blank new price leaves Market_price
                    // unchanged, and a value of zero or less stops the whole handler before any
                    // item is saved.
                    if (rdoNewPriceSold.Checked)
                    {
                        if (!string.IsNullOrWhiteSpace(txtNewPriceSold.Text))
                        {
                            if (DataConvert.ToDecimal(txtNewPriceSold.Text) <= 0)
                            {
                                XtraMessageBox.Show("请输入大于0的数字！");
                                return;
                            }
                            item.Market_price = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceSold.Text));
                        }
                    }
                    else if (rdoExpressionSold.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtOpeRandSold.Text))
                        {
                            if (DataConvert.ToDecimal(txtOpeRandSold.Text) <= 0)
                            {
                                XtraMessageBox.Show("请输入大于0的数字！");
                                return;
                            }
                            decimal dec = 0;
                            // The operator is applied to the item's reloaded Market_price; for
                            // example, 10 with * and 1.2 gives 12.
                            switch (DataConvert.ToString(cmbSold.SelectedValue))
                            {
                                case "+":
                                    item.Market_price = DataConvert.ToString(DataConvert.ToDecimal(item.Market_price) + DataConvert.ToDecimal(txtOpeRandSold.Text));
                                    break;
                                case "-":
                                    dec = DataConvert.ToDecimal(item.Market_price) - DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    item.Market_price = DataConvert.ToString(dec);
                                    break;
                                case "*":
                                    dec = DataConvert.ToDecimal(item.Market_price) * DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    item.Market_price = DataConvert.ToString(dec);
                                    break;
                                case "/":
                                    dec = DataConvert.ToDecimal(item.Market_price) / DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    item.Market_price = DataConvert.ToString(dec);
                                    break;
                                default:
                                    // Any operator other than the four listed stops the handler
                                    // before any item is saved.
                                    return;
                            }
                        }
                    }

                    // Original-price group: a fixed new price is written to both minSinglePrice
                    // and maxSinglePrice, collapsing any range to one value.
                    if (rdoNewPriceSingle.Checked)
                    {
                        if (!string.IsNullOrWhiteSpace(txtNewPriceSingle.Text))
                        {
                            if (DataConvert.ToDecimal(txtNewPriceSingle.Text) <= 0)
                            {
                                XtraMessageBox.Show("请输入大于0的数字！");
                                return;
                            }
                            item.minSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceSingle.Text));
                            item.maxSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceSingle.Text));
                        }
                    }
                    else if (rdoExpressionSingle.Checked)
                    {
                        // Unlike the sold-price branch, no blank check comes first, so the operand
                        // text is always converted and tested before the operator is applied.
                        if (DataConvert.ToDecimal(txtOpeRandSingle.Text) <= 0)
                        {
                            XtraMessageBox.Show("请输入大于0的数字！");
                            return;
                        }
                        // The same operator is applied to each end of the range separately; for
                        // example, min 8 and max 12 with + 2 become 10 and 14.
                        switch (DataConvert.ToString(cmbSingle.SelectedValue))
                        {
                            case "+":
                                item.minSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.minSinglePrice) + DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                item.maxSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.maxSinglePrice) + DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                break;
                            case "-":
                                item.minSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.minSinglePrice) - DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                item.maxSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.maxSinglePrice) - DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                break;
                            case "*":
                                item.minSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.minSinglePrice) * DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                item.maxSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.maxSinglePrice) * DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                break;
                            case "/":
                                item.minSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.minSinglePrice) / DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                item.maxSinglePrice = DataConvert.ToString(DataConvert.ToDecimal(item.maxSinglePrice) / DataConvert.ToDecimal(txtOpeRandSingle.Text));
                                break;
                            default:
                                return;
                        }
                        // Only the new minimum is checked; for example, min 5 with - 8 gives -3,
                        // which shows the message and stops before any item is saved.
                        if (DataConvert.ToDecimal(item.minSinglePrice) <= 0)
                        {
                            XtraMessageBox.Show("当前计算有误, 请截取发给客服！");
                            return;
                        }
                    }
                }

                // Items are saved only once every item has passed its checks, so a return in
                // the loop above leaves all items unsaved.
                foreach (Sp_pddItem item in this._itemList)
                {
                    // Items are saved before the SKU loop runs, so a later return inside that loop
                    // leaves these item changes saved while no SKU is saved.
                    this.Presenter.SaveItem(item);
                }

                foreach (Sp_sku sku in this._skuList)
                {
                    // rate is reset for each SKU and stays 1 when the SKU's item is not found, in
                    // which case the Selling_price derived below equals Price.
                    decimal rate = 1;
                    // The item is loaded again, after the saves above, only to find its shop and
                    // therefore its site.
                    Sp_pddItem item = this.Presenter.GetSpItem(sku.Itemid);
                    if (item != null)
                    {
                        Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(item.ShopId));
                        if (shop == null)
                        {
                            // A missing shop ends the handler at this SKU, so SaveSkuList is not
                            // reached and the dialog neither closes nor clears.
                            return;
                        }
                        string siteNo = APIRequest.GetShopSiteNo(shop);
                        // The rate for the shop's site converts an original price into a selling
                        // price in the steps below.
                        rate = APIRequest.GetRate(siteNo, 0);
                    }

                    // Original price for SKUs: a fixed value sets Price only and leaves
                    // Selling_price to the sold-price group below.
                    if (rdoNewPriceSingle.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtNewPriceSingle.Text))
                        {
                            sku.Price = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceSingle.Text));
                        }
                    }
                    else if (rdoExpressionSingle.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtOpeRandSingle.Text))
                        {
                            decimal dec = 0;
                            // The result replaces Price and also sets Selling_price to Price times
                            // rate with at most two decimals; for example, Price 10 with * and 1.2
                            // gives 12, and at rate 1.5 Selling_price becomes "18".
                            switch (DataConvert.ToString(cmbSingle.SelectedValue))
                            {
                                case "+":
                                    dec = DataConvert.ToDecimal(sku.Price) + DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                    break;
                                case "-":
                                    dec = DataConvert.ToDecimal(sku.Price) - DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                    break;
                                case "*":
                                    dec = DataConvert.ToDecimal(sku.Price) * DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                    break;
                                case "/":
                                    if (DataConvert.ToDecimal(txtOpeRandSingle.Text) > 0)
                                    {
                                        dec = DataConvert.ToDecimal(sku.Price) / DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("请输入正确的数字！");
                                        return;
                                    }
                                    break;
                                default:
                                    return;
                            }
                            sku.Price = DataConvert.ToString(dec);
                            sku.Selling_price = (dec * rate).ToString("0.##");
                        }
                    }

                    // The sold-price group runs after the original-price group, so a fixed sold
                    // price here overrides any Selling_price computed just above.
                    if (rdoNewPriceSold.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtNewPriceSold.Text))
                        {
                            sku.Selling_price = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceSold.Text));
                        }
                    }
                    else if (rdoExpressionSold.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtOpeRandSold.Text))
                        {
                            decimal dec = 0;
                            // The base is Selling_price taken at rate 1 when it is set and
                            // non-zero, otherwise Price converted by rate. For example, Price 10,
                            // rate 3 and an empty Selling_price with + 5 give 35, while
                            // Selling_price 40 with + 5 gives 45. If the original-price formula
                            // ran for this SKU, this builds on the Selling_price it just wrote.
                            string basePrice = sku.Price;
                            if (!string.IsNullOrEmpty(sku.Selling_price) && DataConvert.ToDecimal(sku.Selling_price) != 0)
                            {
                                // Resetting rate affects only this SKU, because rate is declared
                                // inside the loop.
                                rate = 1;
                                basePrice = sku.Selling_price;
                            }
                            switch (DataConvert.ToString(cmbSold.SelectedValue))
                            {
                                case "+":
                                    dec = DataConvert.ToDecimal(basePrice) * rate + DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    break;
                                case "-":
                                    dec = DataConvert.ToDecimal(basePrice) * rate - DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    break;
                                case "*":
                                    if (DataConvert.ToDecimal(txtOpeRandSold.Text) > 0)
                                    {
                                        dec = DataConvert.ToDecimal(basePrice) * rate * DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("请输入正确的数字, 必须大于0");
                                        return;
                                    }
                                    break;
                                case "/":
                                    if (DataConvert.ToDecimal(txtOpeRandSold.Text) > 0)
                                    {
                                        dec = DataConvert.ToDecimal(basePrice) * rate / DataConvert.ToDecimal(txtOpeRandSold.Text);
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show("请输入正确的数字, 必须大于0");
                                        return;
                                    }
                                    break;
                                default:
                                    return;
                            }
                            sku.Selling_price = DataConvert.ToString(dec);
                        }
                    }
                }

                // All SKUs are saved in one call, and only after every SKU was processed without a
                // return.
                this.Presenter.SaveSkuList(this._skuList);
            }

            // Both buttons share this handler and are told apart by caption: a press on the button
            // whose text is 确定-关闭窗口 closes the form, and any other press clears the four visible
            // inputs for another change. Changing that caption in the designer changes which path
            // runs.
            SimpleButton sP = sender as SimpleButton;
            if (sP.Text == "确定-关闭窗口")
            {
                this.Close();
            }
            else 
            {
                //清空输入框
                this.txtNewPriceSingle.Text = "";
                this.txtOpeRandSingle.Text = "";
                this.txtNewPriceSold.Text = "";
                this.txtOpeRandSold.Text = "";
            }
        }

        /// <summary>
        /// Fires both when this button is checked and when it is unchecked, and sets the same state
        /// either way without reading Checked. The form starts in this state through the designer's
        /// own settings, because Checked is set there before the handler is attached.
        /// </summary>
        private void rdoNewPriceSold_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceSold.Enabled = true;
            this.cmbSold.Enabled = false;
            this.txtOpeRandSold.Enabled = false;
        }

        /// <summary>
        /// The fixed-price box keeps its text while disabled, and btnOk_Click ignores it while this
        /// formula mode is checked.
        /// </summary>
        private void rdoExpressionSold_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceSold.Enabled = false;
            this.cmbSold.Enabled = true;
            this.txtOpeRandSold.Enabled = true;
        }

        /// <summary>
        /// Same toggle for the original-price group, whose inputs btnOk_Click reads for both items
        /// and SKUs.
        /// </summary>
        private void rdoNewPriceSingle_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceSingle.Enabled = true;
            this.cmbSingle.Enabled = false;
            this.txtOpeRandSingle.Enabled = false;
        }

        private void rdoExpressionSingle_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceSingle.Enabled = false;
            this.cmbSingle.Enabled = true;
            this.txtOpeRandSingle.Enabled = true;
        }

        /// <summary>
        /// Same toggle for the third group, which the designer starts hidden.
        /// </summary>
        private void rdoNewPriceTeam_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceTeam.Enabled = true;
            this.cmbTeam.Enabled = false;
            this.txtOpeRandTeam.Enabled = false;
        }

        private void rdoExpressionTeam_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNewPriceTeam.Enabled = false;
            this.cmbTeam.Enabled = true;
            this.txtOpeRandTeam.Enabled = true;
        }

        /// <summary>
        /// Closes without saving anything; the designer also makes this button the form's
        /// CancelButton with DialogResult Cancel, so Esc ends the dialog too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
