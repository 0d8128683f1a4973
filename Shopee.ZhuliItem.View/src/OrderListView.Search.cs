/*
 * Builds and drives the product list grid of this control: it creates the grid columns with saved
 * widths, places the paging label, loads details for the selected row, and starts a search from
 * page 0 when the search box, shop filter or state filter changes. The batch capture flows open a
 * capture dialog, hand the chosen URLs and shared properties to the presenter, and can offer a
 * retry of failed links read from a file whose path is kept in user config. AddUrls may call
 * itself with that retry list, and tsbCatch_Click sends its retries through AddUrls. Both flows
 * reset the state filter to "0" and search again when they finish.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DevExpress.XtraEditors;
using CatchUtil.subView;

#endregion

namespace Shopee.ZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        /// <summary>
        /// Rebuilds every column of dgvOrderList. Column names are the keys other code reads cells
        /// by, as the selection handler does with "colProductId", so renaming one here breaks those
        /// lookups.
        /// </summary>
        public void InitFrozenColumn()
        {
            // The saved title column width is read as an int from an empty default. Any result of
            // 0 or less, whether missing or invalid, falls back to 500, and that value is written
            // back so later runs read 500.
            var width = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDItem", "colProductName", ""));
            if (width <= 0)
            {
                width = 500;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDItem", "colProductName", 500.ToString());
            }

            // The category column width is restored the same way, with 200 as the fallback that is
            // also saved.
            var width2 = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDItem", "colProductCategory", ""));
            if (width2 <= 0)
            {
                width2 = 200;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDItem", "colProductCategory", 200.ToString());
            }

            // The shared styles are a left-aligned style with 5 pixels of left padding for the
            // text columns and a centred style for the link columns.
            DataGridViewCellStyle columnLeft = new DataGridViewCellStyle();
            columnLeft.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnLeft.Padding = new Padding(5, 0, 0, 0);
            DataGridViewCellStyle varColumnCenter = new DataGridViewCellStyle();
            varColumnCenter.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Clearing first lets this method run again without doubling the columns.
            this.dgvOrderList.Columns.Clear();
                // The check box column is added before all the others, so it comes first in column
                // order.
                dgvOrderList.AddCheckBoxColumn();
                dgvOrderList.CheckBoxColumnVisible = true;
                //用于保存当前记录编号
                DataGridViewTextBoxColumn colProductid = new DataGridViewTextBoxColumn { Name = "colProductId", HeaderText = "colProductId", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Frozen = true, SortMode = DataGridViewColumnSortMode.Automatic };
                //上传店铺
                DataGridViewTextBoxColumn admin = new DataGridViewTextBoxColumn { Name = "colShop", HeaderText = "上传店铺", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                // 站点
                DataGridViewTextBoxColumn siteSite = new DataGridViewTextBoxColumn { Name = "colSite", HeaderText = "站点", Visible = true, Width = 95, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //编辑
                DataGridViewLinkColumn colEdit = new DataGridViewLinkColumn { Name = "colEdit", HeaderText = "编辑", Visible = true, Width = 50, DefaultCellStyle = varColumnCenter, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.NotSortable };
                //折扣价
                DataGridViewLinkColumn colDiscount = new DataGridViewLinkColumn { Name = "colDiscount", HeaderText = "折扣", Visible = true, Width = 50, DefaultCellStyle = varColumnCenter, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.NotSortable };
                //发布预览
                DataGridViewLinkColumn col2Edit = new DataGridViewLinkColumn { Name = "colView", HeaderText = "预览(翻译)", Visible = true, Width = 75, DefaultCellStyle = varColumnCenter, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.NotSortable };
                //发布失败提示信息
                DataGridViewTextBoxColumn colErrMsg = new DataGridViewTextBoxColumn { Name = "colErrMsg", HeaderText = "信息 右键复制", ToolTipText = "可选中商品后，鼠标右键可选择【复制提示信息】", Width = 110, Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //商品标题
                DataGridViewTextBoxColumn colProductName = new DataGridViewTextBoxColumn { Name = "colProductName", HeaderText = "商品标题", Visible = true, Width = width, DefaultCellStyle = columnLeft, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };

                //商品标题
                DataGridViewTextBoxColumn colProductNameSite = new DataGridViewTextBoxColumn { Name = "colProductNameSite", HeaderText = "商品标题(外文)", ToolTipText = "上传成功后翻译过的标题", Visible = true, Width = 120, DefaultCellStyle = columnLeft, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //商品货号
                DataGridViewTextBoxColumn colGoods_sn = new DataGridViewTextBoxColumn { Name = "colGoods_sn", HeaderText = "商品编码", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //商品分类
                DataGridViewTextBoxColumn colProductCategory = new DataGridViewTextBoxColumn { Name = "colProductCategory", HeaderText = "商品分类", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Width = width2, SortMode = DataGridViewColumnSortMode.Automatic };
                //商品类型
                DataGridViewTextBoxColumn colProductType = new DataGridViewTextBoxColumn { Name = "colProductType", HeaderText = "商品类型", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //是否预售
                DataGridViewTextBoxColumn colIsSale = new DataGridViewTextBoxColumn { Name = "colIsSale", HeaderText = "是否预售", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //发货时间承诺
                DataGridViewTextBoxColumn colSendTime = new DataGridViewTextBoxColumn { Name = "colSendTime", HeaderText = "发货时间承诺", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //七天无理由退换货
                DataGridViewTextBoxColumn colIsAllowReturn = new DataGridViewTextBoxColumn { Name = "colIsAllowReturn", HeaderText = "7天无理由退货", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //团购价
                DataGridViewTextBoxColumn colProductTeamPrice = new DataGridViewTextBoxColumn { Name = "colProductTeamPrice", HeaderText = "商品原价", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Programmatic };
                //规格原价（市场价）
                DataGridViewTextBoxColumn colProductMarketPrice = new DataGridViewTextBoxColumn { Name = "colProductMarketPrice", HeaderText = "规格原价(人民币)", Width = 115, Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //运费
                DataGridViewTextBoxColumn colProductPostfee = new DataGridViewTextBoxColumn { Name = "colProductPostfee", HeaderText = "运费(人民币)", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //单买价
                DataGridViewTextBoxColumn colProductPrice = new DataGridViewTextBoxColumn { Name = "colProductPrice", HeaderText = "规格售价(站点价)", Width = 115, Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Programmatic };
                //发布状态
                DataGridViewTextBoxColumn colState = new DataGridViewTextBoxColumn { Name = "colUploadState", HeaderText = "上传状态", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //抓取源链接
                DataGridViewTextBoxColumn colCatchUrl = new DataGridViewTextBoxColumn { Name = "colCatchUrl", HeaderText = "抓取源链接", Visible = true, Width = 145, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };

                //发布状态值
                DataGridViewTextBoxColumn colStateValue = new DataGridViewTextBoxColumn { Name = "colUploadStateValue", HeaderText = "状态", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };

                //团购价(排序)
                DataGridViewTextBoxColumn colSortByTeamPrice = new DataGridViewTextBoxColumn { Name = "colSortByTeamPrice", HeaderText = "团购价排序", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };
                //单买价(排序)
                DataGridViewTextBoxColumn colSortBySinglePrice = new DataGridViewTextBoxColumn { Name = "colSortBySinglePrice", HeaderText = "单买价排序", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };

                //上传时间
                DataGridViewTextBoxColumn colUploadTime = new DataGridViewTextBoxColumn { Name = "colUploadTime", HeaderText = "上传时间", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic };

                // The order of these Add calls sets the column order: hidden id, shop, site, the
                // three link columns, message, both titles, then the product fields, prices,
                // state, source link, hidden helper columns and upload time.
                this.dgvOrderList.Columns.Add(colProductid);
                this.dgvOrderList.Columns.Add(admin);
                this.dgvOrderList.Columns.Add(siteSite);
                this.dgvOrderList.Columns.Add(colEdit);
                this.dgvOrderList.Columns.Add(colDiscount);
                this.dgvOrderList.Columns.Add(col2Edit);
                this.dgvOrderList.Columns.Add(colErrMsg);
                this.dgvOrderList.Columns.Add(colProductName);
                this.dgvOrderList.Columns.Add(colProductNameSite);

                this.dgvOrderList.Columns.Add(colGoods_sn);
                this.dgvOrderList.Columns.Add(colProductCategory);
                // The type, pre-sale, ship-time and return-policy columns are created hidden, so
                // they hold cell values without taking space on screen.
                this.dgvOrderList.Columns.Add(colProductType);
                this.dgvOrderList.Columns.Add(colIsSale);
                this.dgvOrderList.Columns.Add(colSendTime);
                this.dgvOrderList.Columns.Add(colIsAllowReturn); 
                // This column and colProductPrice use Programmatic sort mode, so clicking their
                // headers does not sort the rows by itself; any sorting of them has to come from
                // code.
                this.dgvOrderList.Columns.Add(colProductTeamPrice);
                this.dgvOrderList.Columns.Add(colProductMarketPrice);
                this.dgvOrderList.Columns.Add(colProductPostfee);
                this.dgvOrderList.Columns.Add(colProductPrice);
                this.dgvOrderList.Columns.Add(colState);
                this.dgvOrderList.Columns.Add(colCatchUrl);
                // The state value column and the two sort columns after it are added hidden,
                // behind the visible ones.
                this.dgvOrderList.Columns.Add(colStateValue);
                this.dgvOrderList.Columns.Add(colSortByTeamPrice);
                this.dgvOrderList.Columns.Add(colSortBySinglePrice);
                // Upload time is the last column.
                this.dgvOrderList.Columns.Add(colUploadTime);
        }

        /// <summary>
        /// 初始化重置分页大小按钮和页码位置
        /// </summary>
        /// <param name="visible"></param>
        public void InitbtnResetPageSizeAndlblLocation(bool visible)
        {
            // The reset button's visibility decides which control the page label sits next to.
            this.btnResetPageSize.Visible = visible;
            if (visible)
            {
                // Puts the label 2 pixels to the right of the reset button and keeps its Y. For
                // example, a button at X=300 with width 80 puts the label at X=382.
                this.lblPageMessage.Location = new System.Drawing.Point(
                this.btnResetPageSize.Location.X + this.btnResetPageSize.Width + 2,
                this.lblPageMessage.Location.Y);

            }
            else
            {
                // When the reset button is hidden, the label moves next to btnturn, so no blank
                // gap is left where the button was.
                this.lblPageMessage.Location = new System.Drawing.Point(
                this.btnturn.Location.X + this.btnturn.Width + 2,
                this.lblPageMessage.Location.Y);
            }
        }

        /// <summary>
        /// 列表选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderList_SelectionChanged(object sender, EventArgs e)
        {
            // Does nothing while the grid's NotCauseSelectionChanged flag is set or no row is
            // selected. Only the first selected row is used, through its hidden colProductId cell.
            if (this.dgvOrderList.NotCauseSelectionChanged || this.dgvOrderList.SelectedRows.Count == 0) return;
            //获得订单编号
            int orderId = DataConvert.ToInt(this.dgvOrderList.SelectedRows[0].Cells["colProductId"].Value);
            //加载订单项目

            Sp_pddItem sp_pddItem = OrderListPresenter.GetSpItem(orderId);

            // If the presenter finds no item for that id, nothing is loaded and the detail area
            // stays as it was.
            if (sp_pddItem == null) return;
            // The row index goes along with the item so the detail loader knows which grid row it
            // belongs to.
            int currentIndex = this.dgvOrderList.SelectedRows[0].Index;
            LoadOrderAndProductDetails(sp_pddItem, currentIndex);
        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            DataConvert.ToInt(this.cmbshop.SelectedValue);
            DataConvert.ToInt(this.cmbState.SelectedValue);
            
            // Search text starting with "No-" in any case is cut to what follows its last hyphen.
            // For example, "No-12-345" has its last '-' at index 5, so Substring(6) gives "345".
            string searchCondition = this.txtSearchCondition.Text.Trim();
            if (searchCondition.StartsWith("No-", StringComparison.OrdinalIgnoreCase)) searchCondition = searchCondition.Substring(searchCondition.LastIndexOf("-") + 1);

            // A new search always starts again at page index 0.
            Search(0);
        }
        private void txtSearchCondition_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Enter key starts a search; it runs the same steps as the search button.
            if (e.KeyCode == Keys.Return)
            {
                DataConvert.ToInt(this.cmbshop.SelectedValue);
                DataConvert.ToInt(this.cmbState.SelectedValue);

                string searchCondition = this.txtSearchCondition.Text.Trim();
                if (searchCondition.StartsWith("No-", StringComparison.OrdinalIgnoreCase)) searchCondition = searchCondition.Substring(searchCondition.LastIndexOf("-") + 1);

                Search(0);
            }
        }

        private void txtSearchCondition_MouseEnter(object sender, System.EventArgs e)
        {
            // The Tag holds the hint text. While the box still shows exactly that hint, moving the
            // mouse in clears it and switches the text to black so typed input looks normal.
            if (this.txtSearchCondition.Text == this.txtSearchCondition.Tag.ToString())
            {
                this.txtSearchCondition.Text = string.Empty;
                this.txtSearchCondition.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Changing the state filter searches again from page 0.
        /// </summary>
        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataConvert.ToInt(this.cmbshop.SelectedValue);
            DataConvert.ToInt(this.cmbState.SelectedValue);

            string searchCondition = this.txtSearchCondition.Text.Trim();

            Search(0);
        }

        /// <summary>
        /// Changing the shop filter searches again from page 0, the same as a state change.
        /// </summary>
        private void cmbshop_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataConvert.ToInt(this.cmbshop.SelectedValue);
            DataConvert.ToInt(this.cmbState.SelectedValue);

            string searchCondition = this.txtSearchCondition.Text.Trim();

            Search(0);
        }

        /// <summary>
        /// 列表新增
        /// </summary>
        /// <param name="urls"></param>
        /// <param name="shopName"></param>
        private void AddUrls(List<string> urls, string shopName)
        {
            // Makes sure the downloadPic folder exists under the app directory before any capture
            // stores images there.
            if (!Directory.Exists(AppConfig.CurrentDomainDirectory + @"downloadPic"))
            {
                Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + @"downloadPic");
            }
            //检测图片文件大小
            int imgLenght = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", ""));
            // A cache limit of 0 or less, missing or invalid, is treated as 3. It is compared
            // below against megabytes times 1024, so it works in gigabytes.
            if (imgLenght <= 0)
            {
                imgLenght = 3;
            }
            // When the ckbNotCheckImg setting is true, the cache size check and the clean-up
            // prompt are skipped.
            bool notCheckImg = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCheck", "ckbNotCheckImg", "ckbNotCheckImg", ""));
            if (!notCheckImg)
            {
                // CheckPicLenght runs behind a progress bar. Its result is divided by 1024 twice
                // with long division, which gives whole megabytes. For example, 5,000,000,000
                // becomes 4768, which is above 3 × 1024 = 3072, so the prompt appears.
                long PicLenght = DataConvert.ToLong(ExcuteUseProgessBar.Excute("检测图片缓存容量", CheckPicLenght));
                double m_tempSize1 = PicLenght / 1024 / 1024;
                if (m_tempSize1 > imgLenght * 1024)
                {
                    // Answering Yes deletes the cached pictures through delPic. Either way, the
                    // capture below goes on.
                    var dialogResult = XtraMessageBox.Show("当前缓存已经达到" + m_tempSize1 + "M,建议清理缓存图片。是否现在清理缓存图片", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.Yes)
                    {
                        delPic();
                    } 
                }
            }

            // shopName chooses the source: "tb", "jd", "vvic" or "17". Any other value opens no
            // dialog and goes straight to the refresh at the end.
            if (shopName == "tb")
            {
                // The failure folder for this source is created before capturing, next to
                // downloadPic.
                if (!Directory.Exists(AppConfig.CurrentDomainDirectory + @"FailTaoBaoUrl"))
                {
                    Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + @"FailTaoBaoUrl");
                }
                // The dialog is filled in advance with the given URLs, and its result is read only
                // if the user confirms with OK.
                var view = new BatchSnatchView(OrderListPresenter, "TB", false);
                view.AddUrls(urls);
                view.sysName = "TB";
                if (view.ShowDialog() == DialogResult.OK)
                {
                    var ck = view.CatchUrls;
                    var commonProperty = view.CommonProperty;
                    // The captured URLs and common properties go to the presenter with null as the
                    // third argument. tsbCatch_Click passes the dialog's UploadMoreShopList there
                    // instead.
                    OrderListPresenter.CatchUrls(ck, commonProperty, null);

#region 批量抓取失败链接处理
                    // A non-empty path in this config entry means the capture recorded failed
                    // links in a file.
                    string failPath = ToolServer.ConfigData.GetUserConfig("PddCatch", "haveFailTbUrl", "haveFailTbUrl", "");
                    //判断指定路径是否存在文件存在
                    if (!string.IsNullOrEmpty(failPath))
                    {
                        // The state filter is reset to "0" and the presenter search runs with the
                        // current shop, state and text, so the list shows the new items before the
                        // retry dialog opens.
                        cmbState.SelectedValue = "0";
                        int shopId = DataConvert.ToInt(cmbshop.SelectedValue);
                        int memberLevelId = DataConvert.ToInt(cmbState.SelectedValue);
                        string searchCondition = txtSearchCondition.Text.Trim();
                        OrderListPresenter.Search(shopId, memberLevelId, searchCondition);
                        string[] inputs = File.ReadAllLines(failPath, Encoding.UTF8); //逐行读取txt文本到数组中
                        var inputView = new CatchTbFailView(inputs[0]);
                        if (inputView.ShowDialog() == DialogResult.OK)
                        {
                            List<string> list = new List<string>();
                            for (int j = 1; j < inputs.Length; j++)
                            {
                                list.Add(inputs[j]);
                            }
                            // Retrying goes back through this method as "tb", which repeats the
                            // cache check and the capture dialog. The return skips the refresh
                            // below because the nested call already ends with one.
                            AddUrls(list, "tb");
                            return;
                        }
                    }
                    else
                    {
                        // With no failure file, the config holds how many links were filtered out,
                        // and a message appears only when that count is above 0.
                        var erroNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "erroUrlNum", "erroUrlNum", ""));
                        if (erroNum > 0)
                        {
                            XtraMessageBox.Show("抓取地址中有" + erroNum + "条链接不存在或已下架，已自动过滤");
                        }
                    }
#endregion
                }
            }
            else if (shopName == "jd")
            {
                // The JD capture returns how many links it filtered out, and a message appears
                // only when that is above 0.
                var view = new BatchSnatchView(OrderListPresenter, "JD", true);
                view.AddUrls(urls);
                view.sysName = "JD";
                if (view.ShowDialog() == DialogResult.OK)
                {
                    var ck = view.CatchUrls;
                    var commonProperty = view.CommonProperty;
                    int filterNum = OrderListPresenter.CatchJDUrls(ck, commonProperty, null);
                    if (filterNum > 0)
                    {
                        XtraMessageBox.Show("抓取地址中有" + filterNum + "条不符合规范或抓取失败，已经自动过滤");
                    }
                }
            }
            else if (shopName == "vvic")
            {
                // The VVIC capture reports filtered links the same way as the JD branch.
                var view = new BatchSnatchView(OrderListPresenter, "VVIC", true);
                view.AddUrls(urls);
                view.sysName = "VVIC";
                if (view.ShowDialog() == DialogResult.OK)
                {
                    var ck = view.CatchUrls;
                    var commonProperty = view.CommonProperty;
                    int filterNum = OrderListPresenter.CatchVVICUrls(ck, commonProperty, null);
                    if (filterNum > 0)
                    {
                        XtraMessageBox.Show("抓取地址中有" + filterNum + "条不符合规范或抓取失败，已经自动过滤");
                    }
                }
            }
            else if (shopName == "17")
            {
                // This branch opens the dialog with the "17ZWD" key.
                var view = new BatchSnatchView(OrderListPresenter, "17ZWD", true);
                view.AddUrls(urls);
                view.sysName = "17ZWD";
                if (view.ShowDialog() == DialogResult.OK)
                {
                    var ck = view.CatchUrls;
                    var commonProperty = view.CommonProperty;
                }
            }
            // Every path that gets here resets the state filter to "0" and searches from page 0,
            // including when a dialog was cancelled. If setting the value changes the selection,
            // cmbState_SelectedIndexChanged also runs its own search.
            cmbState.SelectedValue = "0";
            int shopId1 = DataConvert.ToInt(cmbshop.SelectedValue);
            int memberLevelId1 = DataConvert.ToInt(cmbState.SelectedValue);
            string searchCondition1 = txtSearchCondition.Text.Trim();
            Search(0);
        }

        private void tsbCatch_Click(object sender, EventArgs e)
        {
            // The toolbar capture makes sure the downloadPic folder exists, just as AddUrls does.
            if (!Directory.Exists(AppConfig.CurrentDomainDirectory + @"downloadPic"))
            {
                Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + @"downloadPic");
            }
            //检测图片文件大小
            int imgLenght = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", ""));
            if (imgLenght <= 0)
            {
                imgLenght = 3;
            }


            // The dialog opens empty, with no URLs added in advance, for the "TB" source.
            var view = new BatchSnatchView(OrderListPresenter, "TB", true);
            view.sysName = "TB";
            if (view.ShowDialog() == DialogResult.OK)
            {
                var ck = view.CatchUrls;
                var commonProperty = view.CommonProperty;
                // Unlike AddUrls, this call passes the dialog's UploadMoreShopList to the
                // presenter.
                OrderListPresenter.CatchUrls(ck, commonProperty, view.UploadMoreShopList);
                #region 批量抓取失败链接处理
                // The failure handling matches AddUrls: a stored file path leads to a refresh,
                // then a retry dialog, and then the remaining lines are sent on to AddUrls.
                string failPath = ToolServer.ConfigData.GetUserConfig("PddCatch", "haveFailTbUrl", "haveFailTbUrl", "");
                //判断指定路径是否存在文件存在
                if (!string.IsNullOrEmpty(failPath))
                {
                    cmbState.SelectedValue = "0";
                    int shopId = DataConvert.ToInt(cmbshop.SelectedValue);
                    int memberLevelId = DataConvert.ToInt(cmbState.SelectedValue);
                    string searchCondition = txtSearchCondition.Text.Trim();
                    // The list is refreshed with the state filter at "0" before the retry dialog
                    // opens, so the items captured so far are visible.
                    OrderListPresenter.Search(shopId, memberLevelId, searchCondition);
                    string[] inputs = File.ReadAllLines(failPath, Encoding.UTF8); //逐行读取txt文本到数组中
                    var inputView = new CatchTbFailView(inputs[0]);
                    if (inputView.ShowDialog() == DialogResult.OK)
                    {
                        List<string> list = new List<string>();
                        for (int j = 1; j < inputs.Length; j++)
                        {
                            list.Add(inputs[j]);
                        }
                        // Retries go through AddUrls as "tb", which runs the image cache check and
                        // opens a capture dialog already holding the failed URLs.
                        AddUrls(list, "tb");
                        // The return skips the refresh below because AddUrls ends with its own
                        // state reset and search.
                        return;
                    }
                }
                else
                {
                    // Without a failure file, the count of filtered links from config is reported
                    // only when it is above 0.
                    var erroNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "erroUrlNum", "erroUrlNum", ""));
                    if (erroNum > 0)
                    {
                        XtraMessageBox.Show("抓取地址中有" + erroNum + "条链接不存在或已下架，已自动过滤");
                    }
                }
                #endregion
                // The final reset and search from page 0 run only when the capture dialog was
                // confirmed. A cancelled dialog leaves the list as it was, unlike AddUrls, which
                // always refreshes.
                cmbState.SelectedValue = "0";
            int shopId1 = DataConvert.ToInt(cmbshop.SelectedValue);
            int memberLevelId1 = DataConvert.ToInt(cmbState.SelectedValue);
            string searchCondition1 = txtSearchCondition.Text.Trim();
            Search(0);
            }
        }
    }
}
