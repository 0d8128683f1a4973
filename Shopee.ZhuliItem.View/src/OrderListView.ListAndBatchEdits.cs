/*
 * Pages shop items through OrderListPresenter and opens the dialogs that edit, discount, preview,
 * batch-edit, catch and commit them. Search puts the page size and page index on the presenter and
 * calls its Search, and the presenter calls back LoadDgvView with one page. FillRow fills each
 * row, and the paging fields set there drive the prev, next and go-to buttons. After a dialog
 * returns, each affected item is reread by the id in colProductId and only its row is refilled.
 * dgvOrderList_SelectionChanged(null, null) is then run by hand to refresh the detail panel. The
 * detail picture goes through _pictureWanted and _pictureLoading so that only one picture load
 * runs at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        #region 列表与分页

        /// <summary>
        /// 初始化分页控件和查询条件；首次进入时在窗体加载完后查第一页
        /// </summary>
        public void InitPage(bool first)
        {
            // Reset to page 1 of 1 before the state and shop filters are rebuilt, so stale paging
            // from an earlier query cannot enable prev or next.
            _currPage = 1;
            _countPage = 1;
            InitialState();
            InitialShop();
            InitbtnResetPageSizeAndlblLocation(false);
            this.isFirst = false;
            // BeginInvoke needs a created window handle and queues the search until the current
            // message, such as form load, has finished; with no handle yet, no first search is
            // queued here.
            if (first && this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(delegate { Search(0); }));
            }
        }

        /// <summary>
        /// 按当前店铺、状态、关键字查第 pageIndex 页（0 为第一页）
        /// </summary>
        public void Search(int pageIndex)
        {
            if (OrderListPresenter == null) return;
            int shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            int state = DataConvert.ToInt(this.cmbState.SelectedValue);
            string searchCondition = this.txtSearchCondition.Text.Trim();
            // Tag holds the hint text shown in the empty box, so text equal to it counts as no
            // search condition.
            if (this.txtSearchCondition.Tag != null && searchCondition == this.txtSearchCondition.Tag.ToString())
            {
                searchCondition = string.Empty;
            }
            // Keeps only the text after the last dash, e.g. "No-123" becomes "123" and "no-a-5"
            // becomes "5"; the prefix check ignores case.
            if (searchCondition.StartsWith("No-", StringComparison.OrdinalIgnoreCase)) searchCondition = searchCondition.Substring(searchCondition.LastIndexOf("-") + 1);
            // A non-positive _pageSize leaves the presenter's own page size unchanged.
            if (_pageSize > 0)
            {
                OrderListPresenter.PageSize = _pageSize;
            }
            // Page 0 or a negative page maps to 1, so Search(0) and Search(1) query the same page.
            OrderListPresenter.PageIndex = pageIndex <= 0 ? 1 : pageIndex;
            OrderListPresenter.Search(shopId, state, searchCondition);
        }

        /// <summary>
        /// 显示一页商品（presenter 查询后调用）
        /// </summary>
        public void LoadDgvView(IList<Sp_pddItem> itemList, int pageIndex, int pageCount, int totalCount)
        {
            // Paging values come from the presenter; _countPage bounds btnNext and the go-to page
            // check in btnturn_Click.
            _currPage = pageIndex;
            _countPage = pageCount;
            _totalCount = totalCount;
            _pageCount = pageCount;
            this.dgvOrderList.Rows.Clear();
            // Per-page shop cache, so items of the same shop cost one lookup per page.
            Dictionary<int, Sys_shop> shops = new Dictionary<int, Sys_shop>();
            if (itemList != null)
            {
                foreach (Sp_pddItem item in itemList)
                {
                    int index = this.dgvOrderList.Rows.Add();
                    FillRow(this.dgvOrderList.Rows[index], item, shops);
                }
            }
            this.txtPage.Text = DataConvert.ToString(_currPage);
            this.lblPageMessage.Text = "第" + _currPage + "/" + _countPage + "页，共" + _totalCount + "条";
            this.btnPrev.Enabled = _currPage > 1;
            this.btnNext.Enabled = _currPage < _countPage;
            // Rows were cleared and rebuilt, so the selection handler is run directly to refresh
            // the detail panel for whatever row is now selected.
            dgvOrderList_SelectionChanged(null, null);
        }

        /// <summary>
        /// 重新读取一个商品并刷新它所在的行
        /// </summary>
        public void LoadDgvView(int id)
        {
            // A null reread means the item no longer exists, and its row is removed instead of
            // refilled.
            Sp_pddItem item = OrderListPresenter.GetSpItem(id);
            foreach (DataGridViewRow row in this.dgvOrderList.Rows)
            {
                if (DataConvert.ToInt(row.Cells["colProductId"].Value) == id)
                {
                    if (item == null)
                    {
                        this.dgvOrderList.Rows.Remove(row);
                    }
                    else
                    {
                        FillRow(row, item, new Dictionary<int, Sys_shop>());
                    }
                    // Stops after the first matching row; this also keeps the foreach from going
                    // on over a collection that Remove has just changed.
                    break;
                }
            }
        }

        private void FillRow(DataGridViewRow row, Sp_pddItem item, Dictionary<int, Sys_shop> shops)
        {
            Sys_shop shop = null;
            // The cache also stores null for ShopId 0 or below and for unknown shops, so a missing
            // shop is not looked up again for every row.
            if (!shops.TryGetValue(item.ShopId, out shop))
            {
                shop = item.ShopId > 0 ? ToolServer.ShopData.GetShopById(item.ShopId) : null;
                shops[item.ShopId] = shop;
            }
            // The row keeps the item object; colProductId keeps the id that other handlers use to
            // reread it from the store.
            row.Tag = item;
            row.Cells["colProductId"].Value = item.Id;
            row.Cells["colShop"].Value = shop == null ? "" : shop.Name;
            row.Cells["colSite"].Value = shop == null ? "" : APIRequest.DictionCountry(APIRequest.GetShopSiteNo(shop));
            row.Cells["colEdit"].Value = "编辑";
            row.Cells["colDiscount"].Value = "折扣";
            row.Cells["colView"].Value = "预览";
            row.Cells["colErrMsg"].Value = item.ErrorMsg;
            row.Cells["colProductName"].Value = item.Goods_name;
            row.Cells["colProductNameSite"].Value = item.fromItemName;
            row.Cells["colGoods_sn"].Value = item.out_goods_sn;
            // Builds the category path and skips empty levels, e.g. "A", "" and "C" give "A>C".
            row.Cells["colProductCategory"].Value = item.Category_name + (string.IsNullOrEmpty(item.Category_name2) ? "" : ">" + item.Category_name2) + (string.IsNullOrEmpty(item.Category_name3) ? "" : ">" + item.Category_name3);
            // Any Goods_type other than "1", including null, shows as an imported item.
            row.Cells["colProductType"].Value = item.Goods_type == "1" ? "普通商品" : "进口商品";
            row.Cells["colIsSale"].Value = item.Is_pre_sale == "1" ? "是" : "否";
            row.Cells["colSendTime"].Value = item.Shipment_limit_second;
            row.Cells["colIsAllowReturn"].Value = item.Is_refundable == "1" ? "是" : "否";
            row.Cells["colProductTeamPrice"].Value = item.Market_price;
            row.Cells["colProductMarketPrice"].Value = PriceRange(item.minSinglePrice, item.maxSinglePrice);
            row.Cells["colProductPostfee"].Value = item.PostFee;
            row.Cells["colProductPrice"].Value = PriceRange(item.minTeamPrice, item.maxTeamPrice);
            row.Cells["colUploadState"].Value = item.Upload_state == 1 ? "已提交" : "未提交";
            row.Cells["colCatchUrl"].Value = item.CatchUrl;
            row.Cells["colUploadStateValue"].Value = item.Upload_state;
            // These numeric copies of the minimum prices exist for sorting, since the display
            // columns hold range strings such as "10~20".
            row.Cells["colSortByTeamPrice"].Value = DataConvert.ToDecimal(item.minTeamPrice);
            row.Cells["colSortBySinglePrice"].Value = DataConvert.ToDecimal(item.minSinglePrice);
            // DateTime.MinValue stands for never uploaded and is shown as an empty cell.
            row.Cells["colUploadTime"].Value = item.uploadTime == DateTime.MinValue ? "" : item.uploadTime.ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// The picture URL the detail panel should end up showing; it can change while an earlier
        /// load is still running.
        /// </summary>
        private string _pictureWanted;
        /// <summary>
        /// True while an asynchronous picture load is in progress; new requests only update
        /// _pictureWanted until LoadCompleted fires.
        /// </summary>
        private bool _pictureLoading;

        private void ShowWantedPicture()
        {
            // Skips the call when the box already points at the wanted picture.
            if (this.pictureBoxImg.ImageLocation == _pictureWanted) return;
            // The flag is set only when Show returns false for a non-empty URL, so a later
            // selection waits for LoadCompleted.
            _pictureLoading = !LocalPicture.Show(this.pictureBoxImg, _pictureWanted) && !string.IsNullOrEmpty(_pictureWanted);
        }

        /// <summary>
        /// Clears the flag and shows the latest wanted picture, so fast selection changes during a
        /// load end on the last selected item.
        /// </summary>
        private void pictureBoxImg_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _pictureLoading = false;
            ShowWantedPicture();
        }

        /// <summary>
        /// Examples: ("10","10") gives "10", ("10","") gives "10", ("","20") gives "20", and
        /// ("10","20") gives "10~20"; when both are empty, min is returned as it is.
        /// </summary>
        private static string PriceRange(string min, string max)
        {
            if (string.IsNullOrEmpty(max) || min == max) return min;
            if (string.IsNullOrEmpty(min)) return max;
            return min + "~" + max;
        }

        /// <summary>
        /// 下方详情：选中商品的标题、价格、类目、描述、主图和规格
        /// </summary>
        private void LoadOrderAndProductDetails(Sp_pddItem item, int currentIndex)
        {
            this.txtProductTitle.Text = item.Goods_name;
            this.txtProductPrice.Text = PriceRange(item.minSinglePrice, item.maxSinglePrice);
            // Reuses the category path FillRow built, so currentIndex must be a valid row index in
            // dgvOrderList.
            this.txtProductCategory.Text = DataConvert.ToString(this.dgvOrderList.Rows[currentIndex].Cells["colProductCategory"].Value);
            this.txtBuyerNums.Text = item.out_goods_sn;
            this.txbDesc.Text = item.Goods_desc;
            this.txtSinglePrice.Text = PriceRange(item.minSinglePrice, item.maxSinglePrice);
            this.txtTeamPrice.Text = PriceRange(item.minTeamPrice, item.maxTeamPrice);
            this.txtPostFee.Text = item.PostFee;
            // a new load while one runs throws under Mono (CancelAsync doesn't end it in time): the
            // picture waits for the running load's LoadCompleted
            _pictureWanted = string.IsNullOrEmpty(item.Image_url) ? item.Thumb_url : item.Image_url;
            if (!_pictureLoading) ShowWantedPicture();
            List<string> first = new List<string>();
            List<string> second = new List<string>();
            IList<Sp_sku> skus = OrderListPresenter.getSkuByItemId(item.Id);
            if (skus != null)
            {
                foreach (Sp_sku sku in skus)
                {
                    // Spec text is split into at most two used parts, e.g. "Color:Red;Size:L" adds
                    // "Red" to the first list and "L" to the second.
                    if (string.IsNullOrEmpty(sku.Spec)) continue;
                    string[] specs = sku.Spec.Split(';');
                    // Takes the text after the first colon; a part with no colon gives IndexOf -1,
                    // so the whole part is kept.
                    string one = specs[0].Substring(specs[0].IndexOf(':') + 1);
                    // Each value is listed once, in the order it is first seen across the SKUs.
                    if (!first.Contains(one)) first.Add(one);
                    if (specs.Length > 1)
                    {
                        string two = specs[1].Substring(specs[1].IndexOf(':') + 1);
                        if (!second.Contains(two)) second.Add(two);
                    }
                }
            }
            this.txtFirstSpec.Text = string.Join(",", first.ToArray());
            this.txtSecondSpec.Text = string.Join(",", second.ToArray());
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (_currPage > 1) Search(_currPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_currPage < _countPage) Search(_currPage + 1);
        }

        private void btnturn_Click(object sender, EventArgs e)
        {
            int page = DataConvert.ToInt(this.txtPage.Text.Trim());
            // Rejects pages outside 1 to _countPage before any query runs.
            if (page < 1 || page > _countPage)
            {
                XtraMessageBox.Show("请输入1到" + _countPage + "之间的页码");
                return;
            }
            Search(page);
        }

        /// <summary>
        /// 列表中的编辑、折扣、预览链接
        /// </summary>
        private void dgvOrderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes come from header clicks, which have no item.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string colName = this.dgvOrderList.Columns[e.ColumnIndex].Name;
            if (colName != "colEdit" && colName != "colView" && colName != "colDiscount") return;
            // OpenItem reads SelectedRows[0], so the clicked row is made the only selection first.
            this.dgvOrderList.ClearSelection();
            this.dgvOrderList.Rows[e.RowIndex].Selected = true;
            if (colName == "colEdit") EditItem();
            else if (colName == "colView") ViewItem();
            else OpenItem(true, false);
        }

        #endregion

        #region 编辑商品

        /// <summary>
        /// 编辑选中的商品
        /// </summary>
        public void EditItem()
        {
            OpenItem(false, false);
        }

        /// <summary>
        /// 预览（翻译）选中的商品
        /// </summary>
        public void ViewItem()
        {
            OpenItem(false, true);
        }

        private void OpenItem(bool discount, bool isView)
        {
            if (this.dgvOrderList.SelectedRows.Count == 0)
            {
                XtraMessageBox.Show("请先选择商品");
                return;
            }
            // Only the first selected row is used, even when several rows are selected.
            int id = DataConvert.ToInt(this.dgvOrderList.SelectedRows[0].Cells["colProductId"].Value);
            // Reread from the store so the editor gets the saved values rather than the row's
            // cached Tag.
            Sp_pddItem item = OrderListPresenter.GetSpItem(id);
            if (item == null) return;
            Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
            // With no shop found, an empty site number is passed on.
            string siteNo = shop == null ? "" : APIRequest.GetShopSiteNo(shop);
            IPDDItemPresenter presenter = ObjectGetter.GetPresenter<IPDDItemPresenter>();
            if (discount)
            {
                presenter.EditDiscountView(id, siteNo, isView);
            }
            else
            {
                presenter.EditView(id, siteNo, isView);
            }
            // After the presenter call returns, the row is reread so saved edits show and a
            // deleted item's row is removed.
            LoadDgvView(id);
            dgvOrderList_SelectionChanged(null, null);
        }

        #endregion

        #region 批量编辑

        /// <summary>
        /// 选中行的商品（从库里重新读取）
        /// </summary>
        private IList<Sp_pddItem> GetSelectedItems()
        {
            // Rows whose item can no longer be read are skipped; the order follows SelectedRows.
            IList<Sp_pddItem> list = new List<Sp_pddItem>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                Sp_pddItem item = OrderListPresenter.GetSpItem(DataConvert.ToInt(row.Cells["colProductId"].Value));
                if (item != null) list.Add(item);
            }
            // The empty list is still returned, so each caller must return when Count is 0.
            if (list.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            return list;
        }

        private IList<Sp_sku> GetSkuList(IList<Sp_pddItem> items)
        {
            // All SKUs of all given items in one flat list, in item order.
            List<Sp_sku> skus = new List<Sp_sku>();
            foreach (Sp_pddItem item in items)
            {
                IList<Sp_sku> list = OrderListPresenter.getSkuByItemId(item.Id);
                if (list != null) skus.AddRange(list);
            }
            return skus;
        }

        /// <summary>
        /// Refreshes each edited row and then the detail panel for the current selection.
        /// </summary>
        private void ReloadItems(IList<Sp_pddItem> items)
        {
            foreach (Sp_pddItem item in items)
            {
                LoadDgvView(item.Id);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        private void tsBatchEditGoodsName_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditNameView view = new BatchEditNameView();
            view.Presenter = OrderListPresenter;
            // The dialog gets the freshly reread items; afterwards the rows are reread, so only
            // what the dialog saved is shown.
            view.showView(items);
            ReloadItems(items);
        }

        private void tsBatchEditGoodsPrice_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditPriceView view = new BatchEditPriceView();
            view.Presenter = OrderListPresenter;
            // The price dialog also gets every SKU of the selected items, as GetSkuList gathers
            // them.
            view.showView(items, GetSkuList(items));
            ReloadItems(items);
        }

        private void tsBatchEditPackage_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditPackageView view = new BatchEditPackageView();
            view.Presenter = OrderListPresenter;
            view.showView(items);
            ReloadItems(items);
        }

        private void tsBatchEditGoodsSpec_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditSpecNameView view = new BatchEditSpecNameView();
            view.Presenter = OrderListPresenter;
            // The spec-name dialog, like the price dialog, also gets the SKU list.
            view.showView(items, GetSkuList(items));
            ReloadItems(items);
        }

        private void tsBatchEditProperty_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditPropertyView view = new BatchEditPropertyView();
            view.OrderListPresenter = OrderListPresenter;
            // This dialog needs both the list presenter and an item presenter, unlike the other
            // batch dialogs.
            view.PDDItemPresenter = ObjectGetter.GetPresenter<IPDDItemPresenter>();
            view.showView(items);
            ReloadItems(items);
        }

        private void tsBatchEditTemplate_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditCastTemplateView view = new BatchEditCastTemplateView();
            view.Presenter = OrderListPresenter;
            view.showView(items);
            ReloadItems(items);
        }

        private void tsBatchEditSizeChart_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditSizeChartView view = new BatchEditSizeChartView();
            view.Presenter = OrderListPresenter;
            view.showView(items);
            ReloadItems(items);
        }

        private void tsBatchEditGoodsCat_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            BatchEditShopAndCatView view = new BatchEditShopAndCatView();
            view.Presenter = OrderListPresenter;
            // This dialog is opened through showView2, not showView.
            view.showView2(items);
            ReloadItems(items);
        }

        #endregion

        #region 抓取

        /// <summary>
        /// 打开抓取设置窗口，确定后按站点抓取并保存，然后回到未提交列表
        /// </summary>
        private void CatchBySite(string sysName, ExcuteDelegate catchAndSave)
        {
            // Creates downloadPic before catching; CheckPicLenght and delPic read and empty the
            // same directory.
            if (!Directory.Exists(AppConfig.CurrentDomainDirectory + @"downloadPic"))
            {
                Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + @"downloadPic");
            }
            var view = new BatchSnatchView(OrderListPresenter, sysName, true);
            view.sysName = sysName;
            if (view.ShowDialog() == DialogResult.OK)
            {
                // The catch delegate returns an object that is converted to the number of URLs
                // that failed or were filtered out.
                int failNum = DataConvert.ToInt(catchAndSave(view.CatchUrls, view.CommonProperty, view.UploadMoreShopList));
                if (failNum > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + failNum + "条不符合规范或抓取失败，已经自动过滤");
                }
                // The state filter is set before Search, because Search reads
                // cmbState.SelectedValue.
                cmbState.SelectedValue = "0";
                Search(0);
            }
        }

        private void tsbCatchAli_Click(object sender, EventArgs e)
        {
            CatchBySite("1688", ObjectGetter.GetPresenter<ISaveAliPresenter>().CatchAndSaveAliUrls);
        }

        private void tsbCatchAliExpress_Click(object sender, EventArgs e)
        {
            CatchBySite("AliExpress", ObjectGetter.GetPresenter<ISaveAliExpressPresenter>().CatchAndSaveAliExpressUrls);
        }

        /// <summary>
        /// A second menu entry that runs the same AliExpress catch.
        /// </summary>
        private void tsbCatchAliExpress2_Click(object sender, EventArgs e)
        {
            tsbCatchAliExpress_Click(sender, e);
        }

        private void tsbCatchJD_Click(object sender, EventArgs e)
        {
            CatchBySite("JD", ObjectGetter.GetPresenter<ISaveJDPresenter>().CatchAndSaveJDUrls);
        }

        private void tsbCatchVVIC_Click(object sender, EventArgs e)
        {
            CatchBySite("VVIC", ObjectGetter.GetPresenter<ISaveVVICPresenter>().CatchAndSaveVVICUrls);
        }

        private void 抓取VVICToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second menu entry that runs the same VVIC catch.
            tsbCatchVVIC_Click(sender, e);
        }

        private void tsbCatchZWD17_Click(object sender, EventArgs e)
        {
            CatchBySite("ZWD17", ObjectGetter.GetPresenter<ISaveZWD17Presenter>().CatchAndSaveZWD17Urls);
        }

        private void tsbCatchPDD_Click(object sender, EventArgs e)
        {
            CatchBySite("PDD", ObjectGetter.GetPresenter<ISavePDDPresenter>().CatchAndSavePDDUrls);
        }

        private void tsbCatchPDDPlug_Click(object sender, EventArgs e)
        {
            // Uses the same PDD catch method as tsbCatchPDD_Click; only the sysName passed to the
            // dialog differs.
            CatchBySite("PDDPlug", ObjectGetter.GetPresenter<ISavePDDPresenter>().CatchAndSavePDDUrls);
        }

        private void tsbCatchPDDPifa_Click(object sender, EventArgs e)
        {
            CatchBySite("PDDPifa", ObjectGetter.GetPresenter<ISavePDDPifaPresenter>().CatchAndSavePDDPifaUrls);
        }

        private void tsbCatchShopee_Click(object sender, EventArgs e)
        {
            CatchBySite("SP", ObjectGetter.GetPresenter<ISaveShopeePresenter>().CatchAndSaveShopeeUrls);
        }

        #endregion

        #region 提交与复制

        /// <summary>
        /// 提交选中的商品，结果写在提示信息列
        /// </summary>
        private void tsCommit_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> items = GetSelectedItems();
            if (items.Count == 0) return;
            IUploadPresenter uploadPresenter = ObjectGetter.GetPresenter<IUploadPresenter>();
            foreach (Sp_pddItem item in items)
            {
                // Each item is uploaded in turn with its SKUs on the UI thread, with null as the
                // third argument; the returned text is the row message.
                string result = uploadPresenter.UploadNew(item, OrderListPresenter.getSkuByItemId(item.Id), null);
                foreach (DataGridViewRow row in this.dgvOrderList.Rows)
                {
                    // Writes the result to every row with this id, not only the first one.
                    if (DataConvert.ToInt(row.Cells["colProductId"].Value) == item.Id)
                    {
                        row.Cells["colErrMsg"].Value = result;
                    }
                }
            }
        }

        /// <summary>
        /// 复制选中商品的抓取源链接
        /// </summary>
        private void tsCopyCatchUrl_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                string url = DataConvert.ToString(row.Cells["colCatchUrl"].Value);
                // One URL per line; selected rows with an empty URL add nothing.
                if (!string.IsNullOrEmpty(url)) sb.AppendLine(url);
            }
            // The message also shows when rows are selected but none has a catch URL.
            if (sb.Length == 0)
            {
                CommonPresenter.MessageShow("请先选择商品", "提示");
                return;
            }
            Clipboard.SetText(sb.ToString());
        }

        #endregion

        #region 图片缓存

        /// <summary>
        /// 图片缓存目录的总字节数
        /// </summary>
        private object CheckPicLenght(params object[] parms)
        {
            // Sums the sizes of all files under downloadPic and its subdirectories, returned boxed
            // as a long; 0 when the directory is missing.
            long length = 0;
            string path = AppConfig.CurrentDomainDirectory + @"downloadPic";
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    length += new FileInfo(file).Length;
                }
            }
            return length;
        }

        /// <summary>
        /// 清理图片缓存
        /// </summary>
        private void delPic()
        {
            string path = AppConfig.CurrentDomainDirectory + @"downloadPic";
            if (!Directory.Exists(path)) return;
            // Deletes files only, so the subdirectories stay in place.
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    // A file that cannot be deleted is logged and skipped, so the loop goes on
                    // with the rest.
                    Log.WriteLog(ex);
                }
            }
        }

        #endregion
    }
}
