/*
 * Holds toolbar and hotkey handlers for the OrderListView user control. Most act on the rows
 * selected in dgvOrderList: the refund toggles collect product ids and pass them to
 * OrderListPresenter, and the export actions collect the Sp_pddItem stored in each row's Tag.
 * Other buttons open setting dialogs or delete stored credentials. WndProc registers five global
 * hotkeys when the window is created, maps each hotkey id to one of the toolbar handlers, and
 * unregisters them when the window is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.IPresenter;
using System.Linq;
using System.Data;
using System.IO;

namespace Shopee.ZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        //批量设置允许退款
        private void tsIsRefundable_Click(object sender, EventArgs e)
        {
            // Reads each selected row's colProductId cell through DataConvert.ToInt, so the id
            // list follows the grid selection and not any checkbox column.
            var ids = new List<int>();
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                ids.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            // With no selected rows the list is empty, so the user gets a prompt and the presenter
            // is never called.
            if (ids == null || ids.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // Passing true marks every collected id as refundable in one batch; the sibling
            // handler is the same except that it passes false.
            OrderListPresenter.BatchEditIsRefundable(ids, true);
            XtraMessageBox.Show("批量修改成功！");
            foreach (var id in ids)
            {
                // LoadDgvView is called once per edited id, and only after the batch call returns,
                // so each row is refreshed after the change has been applied.
                LoadDgvView(id);
            }
            // Calls the selection handler directly with null arguments so the parts of the view
            // that follow the current selection update for the edited rows.
            dgvOrderList_SelectionChanged(null, null);
        }

        //批量设置不允许退款
        private void tsIsNotRefundable_Click(object sender, EventArgs e)
        {
            var ids = new List<int>();
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                ids.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if (ids == null || ids.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // Same flow as the refundable handler, but it passes false, which marks the selected
            // ids as not refundable.
            OrderListPresenter.BatchEditIsRefundable(ids, false);
            XtraMessageBox.Show("批量修改成功！");
            foreach (var id in ids)
            {
                LoadDgvView(id);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        //违禁词
        private void tsSetContrabandWrods_Click(object sender, EventArgs e)
        {
            // Opens the banned-words dialog modally; tsSetContrabandWrodsBtn_Click below opens the
            // same dialog.
            var contrabandWrods = new ContrabandWordsView();
            contrabandWrods.ShowDialog();
        }

        //上传搬家设置
        private void tsUploadSetBtn_Click(object sender, EventArgs e)
        {
            var uploadSetView = new UploadSetView();
            uploadSetView.ShowDialog();
        }

        //违禁词设置
        private void tsSetContrabandWrodsBtn_Click(object sender, EventArgs e)
        {
            var contrabandWrods = new ContrabandWordsView();
            contrabandWrods.ShowDialog();
        }

        //一键搬家
        private void tsCopyTBShop_Click(object sender, EventArgs e)
        {
            var copyTBShopView = new CopyTBShopView();
            // The dialog gets the same presenter instance before InitShop is called, so the shop
            // setup and the dialog share this view's presenter.
            copyTBShopView._presenter = OrderListPresenter;
            copyTBShopView.InitShop();

            var dr = copyTBShopView.ShowDialog();
            // Only an OK result sends the collected links to the presenter; on cancel the list is
            // still refreshed below.
            if (dr == DialogResult.OK)
            {
                var url = copyTBShopView.DicItemonlinekeyAndCommon;
                // CopyTBShop returns how many links it dropped. For example, a return of 3 shows a
                // message that 3 links were filtered, and a return of 0 shows nothing.
                var removeUrlCount = OrderListPresenter.CopyTBShop(url);
                if (removeUrlCount > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + removeUrlCount + "条不符合规范或抓取失败，已经自动过滤");
                }
            }
            // Whatever the dialog result, the state filter is reset to "0" and Search(0) reloads
            // the list.
            this.cmbState.SelectedValue = "0";
            var shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            var state = DataConvert.ToInt(this.cmbState.SelectedValue);
            var searchCondition = this.txtSearchCondition.Text.Trim();
            Search(0);
        }

        private void txtSinglePrice_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txtTeamPrice_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txExportUrl_Click(object sender, EventArgs e)
        {
            IList<Sp_pddItem> pddItems = new List<Sp_pddItem>();
            // Only rows whose Tag holds an Sp_pddItem are exported; rows with any other Tag, or
            // none, are skipped.
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                Sp_pddItem item = row.Tag as Sp_pddItem;
                if (item != null)
                {
                    pddItems.Add(item);
                }
            }
            // There is no empty check here, so the export dialog opens even when no row is
            // selected and gets an empty list.
            ExportView exportView = new ExportView()
             {
                 ItemList = pddItems
             };
            exportView.ShowDialog();
        }

        /// <summary>
        /// 批量产品导出
        /// </summary>
        private void tsBatchGoodsExport_Click(object sender, EventArgs e)
        {
            // Collects items the same way as txExportUrl_Click, but passes them to the product
            // export dialog instead of the link export dialog.
            IList<Sp_pddItem> pddItems = new List<Sp_pddItem>();
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                Sp_pddItem item = row.Tag as Sp_pddItem;
                if (item != null)
                {
                    pddItems.Add(item);
                }
            }
            ExportGoodsView exportView = new ExportGoodsView()
            {
                ItemList = pddItems
            };
            exportView.ShowDialog();
        }

        private void tsPictureMark_Click(object sender, EventArgs e)
        {
            var pictureWaterMarkView = new PictureWaterMarkView();
            pictureWaterMarkView.ShowDialog();
        }

        private void tsClear1688Account_Click(object sender, EventArgs e)
        {
            // Overwrites the stored aliUser setting in the PddCatch user config, which clears the
            // saved 1688 account; the message says the next 1688 fetch will ask for authorization
            // again.
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PddCatch", "aliUser","aliUser","");
            XtraMessageBox.Show("清除账号成功, 再次抓取1688商品时会提示授权窗口");
        }

        //清除淘宝授权
        private void tsClearTaoBaoAccount_Click(object sender, EventArgs e) {
            // Both Taobao cookie files sit in the application directory. Each is deleted only if
            // it exists, and the success message is shown even if neither file was there.
            String cookiePath = AppConfig.CurrentDomainDirectory + "taobaoCookie.txt";
            if (File.Exists(cookiePath)) {
                File.Delete(cookiePath);
            }
            String sliderCookiePath = AppConfig.CurrentDomainDirectory + "taobaoSliderCookie.txt";
            if (File.Exists(sliderCookiePath)) {
                File.Delete(sliderCookiePath);
            }
            XtraMessageBox.Show("清除淘宝账号成功");
        }

        //淘宝抓取服务授权
        private void tsCatchTaobaoServer_Click(object sender, EventArgs e) {
            CatchTaoBaoServer catchAuthView = new CatchTaoBaoServer();
            catchAuthView.ShowDialog();
        }

        //批量匹配链接
        private void tsBatchSiteLink_Click(object sender, EventArgs e) {
            // Show returns at once, so each click opens another independent window alongside the
            // list.
            BatchSiteLinkView batchSiteLinkView = new BatchSiteLinkView();
            // 非模态窗口
            batchSiteLinkView.Show();

        }

        //批量固定一口价
        private void tsBatchFixedPrice_Click(object sender, EventArgs e) {
            BatchFixPriceView batchFixPriceView = new BatchFixPriceView();
            // 非模态窗口
            batchFixPriceView.Show();
        }

        //批量翻译设置
        private void tsTranslateSet_Click(object sender, EventArgs e) {
            // ShowDialog blocks the list view until the translation settings window is closed.
            TranslateSetView translateSetView = new TranslateSetView();
            translateSetView.ShowDialog();
        }

        protected override void WndProc(ref Message m)
        {
            // WM_CREATE, WM_DESTROY and WM_HOTKEY are the standard Win32 message codes for window
            // creation, window destruction and a registered hotkey being pressed.
            const int WM_CREATE = 0x0001;
            const int WM_DESTROY = 0x0002;
            const int WM_HOTKEY = 0x0312;

            // The base class handles every message first, and the hotkey logic runs after it.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    // For WM_HOTKEY, WParam carries the id passed to RegisterHotKey, so ids 100 to
                    // 104 match the registrations in the WM_CREATE case below.
                    switch (m.WParam.ToInt32())
                    {
                        case 100:
                            // Every hotkey only acts when CommonPresenter.IsActive(Caption) is
                            // true. For the other hotkeys, a press while inactive does nothing.
                            if (CommonPresenter.IsActive(Caption))
                            {
                                this.tsCopyCatchUrl_Click(null, null);
                            }
                            break;
                        // Ctrl+Alt+Shift+Q fetches the product whose link is on the clipboard. It
                        // runs only when the clipboard holds text and
                        // CommonPresenter.IsExist(CaptionCatch) returns false.
                        case 101:
                            if (CommonPresenter.IsActive(Caption))
                            {
                                if (Clipboard.ContainsText(TextDataFormat.Text) && !CommonPresenter.IsExist(CaptionCatch))
                                {
                                    IDataObject iData = Clipboard.GetDataObject();
                                    string bookname = "";
                                    if (iData.GetDataPresent(DataFormats.Text))
                                    {
                                        bookname = (string)iData.GetData(DataFormats.Text);
                                    }
                                    // The site is chosen by the first substring that matches, so
                                    // order matters. For example, a pifa.pinduoduo.com link
                                    // reaches the wholesale branch only because that branch comes
                                    // before the general pinduoduo.com test, which would also
                                    // match it.
                                    if (bookname.Contains("taobao.com") || bookname.Contains("tmall.com"))
                                    {
                                        //抓淘宝
                                        this.tsbCatch_Click(null, null);
                                    }
                                    else if (bookname.Contains("1688.com"))
                                    {
                                        //抓1688
                                        this.tsbCatchAli_Click(null, null);
                                    }
                                    else if (bookname.Contains("17zwd.com"))
                                    {
                                        //抓17ZWD
                                        this.tsbCatchZWD17_Click(null, null);
                                    }
                                    else if (bookname.Contains("jd.com"))
                                    {
                                        //抓JD
                                        this.tsbCatchJD_Click(null, null);
                                    }
                                    else if (bookname.Contains("vvic.com"))
                                    {
                                        //抓VVIC
                                        this.tsbCatchVVIC_Click(null, null);
                                    }
                                    else if (bookname.Contains("aliexpress.com"))
                                    {
                                        //抓aliexpress      
                                        this.tsbCatchAliExpress_Click(null, null);
                                    }
                                    else if (bookname.Contains("pifa.pinduoduo.com"))
                                    {
                                        //抓拼多多批发
                                        this.tsbCatchPDDPifa_Click(null, null);
                                    }
                                    else if (bookname.Contains("yangkeduo.com") || bookname.Contains("pinduoduo.com"))
                                    {
                                        //抓拼多多
                                        this.tsbCatchPDD_Click(null, null);
                                    }
                                    else if (bookname.Contains("xiapibuy.com") || bookname.Contains("shopee."))
                                    {
                                        //抓shopee
                                        this.tsbCatchShopee_Click(null, null);
                                    }
                                    else
                                    {
                                        // Clipboard text that matches none of the sites shows a
                                        // prompt and returns early. No fetch starts, and the base
                                        // handling has already run.
                                        CommonPresenter.MessageShow("请先复制商品链接", "提示");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // When the window is not active, this hotkey brings it forward
                                // through CommonPresenter.Activate instead of fetching.
                                CommonPresenter.Activate(Caption);
                            }
                            break;
                        case 102:
                            if (CommonPresenter.IsActive(Caption))
                            {
                                // Ctrl+Alt+Shift+W calls EditItem, Ctrl+Alt+Shift+E calls
                                // ViewItem, and Ctrl+Alt+Shift+R calls the commit handler, each
                                // only when the window is active.
                                this.EditItem();
                            }
                            break;
                        case 103:
                            if (CommonPresenter.IsActive(Caption))
                            {
                                this.ViewItem();
                            }
                            break;
                        case 104:
                            if (CommonPresenter.IsActive(Caption))
                            {
                                this.tsCommit_Click(null, null);
                            }
                            break;
                    }
                    break;

                case WM_CREATE:
                    // Registers the five Ctrl+Alt+Shift hotkeys against this control's handle. The
                    // ids 100 to 104 must match the cases in the WM_HOTKEY switch.
                    HotKey.RegisterHotKey(this.Handle, 100, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Ctrl | HotKey.KeyModifiers.Shift, Keys.C);
                    HotKey.RegisterHotKey(this.Handle, 101, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Ctrl | HotKey.KeyModifiers.Shift, Keys.Q);
                    HotKey.RegisterHotKey(this.Handle, 102, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Ctrl | HotKey.KeyModifiers.Shift, Keys.W);
                    HotKey.RegisterHotKey(this.Handle, 103, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Ctrl | HotKey.KeyModifiers.Shift, Keys.E);
                    HotKey.RegisterHotKey(this.Handle, 104, HotKey.KeyModifiers.Alt | HotKey.KeyModifiers.Ctrl | HotKey.KeyModifiers.Shift, Keys.R);
                    break;
                case WM_DESTROY:
                    // Unregisters the same five ids against the same handle when the window is
                    // destroyed, pairing each registration made on WM_CREATE.
                    HotKey.UnregisterHotKey(this.Handle, 100);
                    HotKey.UnregisterHotKey(this.Handle, 101);
                    HotKey.UnregisterHotKey(this.Handle, 102);
                    HotKey.UnregisterHotKey(this.Handle, 103);
                    HotKey.UnregisterHotKey(this.Handle, 104);
                    break;
                default:
                    break;
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing is
            // true) and only if it was created. The base class always finishes the cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
