/*
 * Drives the shop, category, property and picture parts of the item editing form. Choosing a shop
 * sets shared state: the site number, the shop type, the API client and the static ConfigShopee
 * values. The category cascade, the size-chart check and the translation all read that state, so a
 * shop must be chosen before categories are used. Each category level fills the next one, clears
 * the deeper ones and reloads the size-chart controls and attributes. Property drop-downs are
 * translated on click, and long lists are split into batches of ten that run on background threads
 * and write into the shared _DicProp dictionary. Picture methods turn stored image keys into URLs
 * and fill the carousel panel and the SKU grid thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.Common;
using Shopee.PDDZhuliItem.View;
using System.Threading;

namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Translates the names in a category property drop-down into Chinese the first time it is
        /// clicked, then rebinds it with "original | translation" names. The sender must be a
        /// ComboBox and parentCol a cmbPropertyControl; otherwise nothing happens.
        /// </summary>
        private void cmbControl_ClickHandle(object sender, object parentCol, EventArgs e)
        {
            cmbPropertyControl cmbp = parentCol as cmbPropertyControl;
            ComboBox cmbb = sender as ComboBox;
            if (cmbp != null && cmbb != null)
            {
                int SelectedIndex = cmbb.SelectedIndex;
                // The second item is tested because the first is the placeholder. Once translated,
                // its name contains " | ", so the "|" check stops a list from being translated
                // twice. Brand lists and "No Brand" lists are left alone, and translation runs
                // only when ShopType is negative and SiteNo is set.
                Bean itemnull = cmbb.Items.Count > 1 ? cmbb.Items[1] as Bean : null;
                if (ShopType < 0 && cmbb.Items.Count>2 && itemnull != null && !itemnull.Name.Contains("|") && !itemnull.Name.Contains("No Brand") && SiteNo != "" && !cmbp.is_brand)//翻译类目属性下拉框
                {
                    string fromLanguage = APIRequest.DictionToLanguageCategory(SiteNo);
                    IList<Bean> ListBeanstemp = new List<Bean>();
                    List<string> strlist = new List<string>();
                    foreach (Bean item in cmbb.Items) { strlist.Add(item.Name); }

                    // The batch count is the item count divided by ten, rounded up. For example,
                    // 25 items give 3 batches, while 10 items give 1 and take the single-batch
                    // path below.
                    int i = cmbb.Items.Count / 10;
                    if (cmbb.Items.Count % 10 != 0) { i += 1; }
                    // _threadCount is shared with the worker threads. It is raised after each
                    // start and lowered in each worker's finally block, both times under _lockObj.
                    _threadCount = 0;
                    if (i > 1 && strlist.Count > 0)
                    {
                        for (int ii = 0; ii < i; ii++)
                        {
                            // Each batch starts from a full copy of the names and is then cut down
                            // to ten.
                            List<string> tempstrlist = new List<string>(strlist);
                            if (ii == 0)
                            {
                                // The first batch keeps items 0 to 9.
                                tempstrlist.RemoveRange(10, strlist.Count - 10);
                            }
                            else if (ii == i - 1)
                            {
                                // The last batch keeps the final ten names, so it can repeat names
                                // from the batch before it: with 25 items it holds 15 to 24 while
                                // the middle batch holds 10 to 19. GetPropTranslate skips names
                                // already stored, so a repeated name is stored once.
                                tempstrlist.RemoveRange(0, strlist.Count - 10);
                            }
                            else
                            {
                                // A middle batch ii covers ii*10 to ii*10+9; h is the first index
                                // past that range and is cut from the end before the front is cut.
                                int h = ii * 10 + 10;
                                if (h < strlist.Count)
                                {
                                    tempstrlist.RemoveRange(h, strlist.Count - h);
                                    tempstrlist.RemoveRange(0, ii * 10);
                                }
                            }
                            // Limits the number of live workers to MaxThreadCount. DoEvents keeps
                            // the form responding while the UI thread waits.
                            while (_threadCount >= MaxThreadCount)
                            {
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }
                            // tempstrlist is declared inside the loop, so each thread captures its
                            // own batch.
                            ThreadStart threadStart = new ThreadStart(() =>
                            {
                                try
                                {
                                    GetPropTranslate(tempstrlist, fromLanguage);
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteLog(ex);
                                }
                                finally
                                {
                                    lock (_lockObj) { _threadCount--; }
                                    Thread.CurrentThread.Abort();
                                }
                            });
                            ThreadGlobalOrder = new Thread(threadStart);
                            ThreadGlobalOrder.IsBackground = true;
                            ThreadGlobalOrder.Start();
                            lock (_lockObj) { _threadCount++; }
                        }
                        //等待所有线程执行完毕
                        while (_threadCount > 0)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);//线程未执行完，间隔100毫秒再进行检查
                        }
                        // Rebuilds the list in the original order from _DicProp, which is not
                        // cleared here, so translations stored by earlier clicks are reused. A
                        // translation equal to "未选择" replaces the name instead of being appended.
                        // Names with no stored translation are copied unchanged, and an entry
                        // whose stored translation is empty is left out.
                        foreach (Bean item in cmbb.Items)
                        {
                            if (_DicProp.ContainsKey(item.Name))
                            {
                                string value = _DicProp.FirstOrDefault(q => q.Key == item.Name).Value;
                                if (value != "")
                                {
                                    Bean tempbean = new Bean();
                                    if (value != "未选择")
                                    {
                                        tempbean.Name = item.Name + " | " + value;
                                    }
                                    else
                                        tempbean.Name = value;
                                    tempbean.Value = item.Value;
                                    ListBeanstemp.Add(tempbean);
                                }
                            }
                            else
                            {
                                Bean tempbean = new Bean();
                                tempbean.Name = item.Name;
                                tempbean.Value = item.Value;
                                ListBeanstemp.Add(tempbean);
                            }
                        }
                    }
                    else
                    {
                        // In the single-batch path a new "未选择" entry with value "0" takes the place
                        // of the original placeholder. An entry whose translation is empty keeps its
                        // plain name, so positions stay aligned before SelectedIndex is restored.
                        Bean itemtemp2 = new Bean();
                        itemtemp2.Name = "未选择";
                        itemtemp2.Value = "0";
                        ListBeanstemp.Add(itemtemp2);
                        foreach (Bean item in cmbb.Items.Cast<Bean>().Skip(1))
                        {
                            string value = translateString(item.Name, fromLanguage, "zh");
                            Bean tempbean = new Bean();
                            tempbean.Name = value != "" ? item.Name + " | " + value : item.Name;
                            tempbean.Value = item.Value;
                            ListBeanstemp.Add(tempbean);
                        }
                    }

                    // Rebinding replaces the items with new Bean objects. SelectedIndex is
                    // restored by position, so the selection stays on the same entry when the list
                    // length is unchanged.
                    cmbb.DataSource = ListBeanstemp;
                    cmbb.DisplayMember = "Name";
                    cmbb.ValueMember = "Value";
                    cmbb.SelectedIndex = SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Worker body that adds the non-empty translations of one batch to _DicProp. _orderLock
        /// guards the dictionary because several batches write to it at once, and the ContainsKey
        /// check drops names repeated across overlapping batches.
        /// </summary>
        private void GetPropTranslate(List<string> list, string fromLanguage)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Each batch is translated from the fromLanguage argument to "zh".
                string value = translateString(list[i], fromLanguage, "zh");
                // Empty results are not stored, so those names stay untranslated when the list is
                // rebuilt.
                if (value != "")
                {
                    lock (_orderLock)
                    {
                        if (!_DicProp.ContainsKey(list[i]))
                            _DicProp.Add(list[i], value);
                    }
                }
            }
        }

        protected void wmpVideo_StatusChange(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the main image and the HD thumbnail, hides the customs panel when _item.Customs is
        /// empty, and rebuilds the carousel panel from _itemImgList.
        /// </summary>
        private void initImg()
        {
            // With no main image URL, the add-picture resource is shown and ImageLocation is
            // cleared so no earlier location remains.
            if (!string.IsNullOrEmpty(_item.Image_url))
            {
                LocalPicture.Show(picBoxImg, _item.Image_url);
            }
            else
            {
                this.picBoxImg.Image = Properties.Resources.添加图片;
                this.picBoxImg.ImageLocation = null;
            }

            // A value containing "downloadPic" is handled like an empty one and shows the
            // placeholder.
            if (!string.IsNullOrEmpty(_item.Hd_thumb_url) && !_item.Hd_thumb_url.Contains("downloadPic"))
            {
                string HdurlImg = _item.Hd_thumb_url;
                // A 32-character value is a bare image key rather than a URL, so it is prefixed
                // with the site's image base address from DictionToImageUrl. The carousel and SKU
                // images use the same rule.
                if (HdurlImg.Length == 32)
                    HdurlImg = APIRequest.DictionToImageUrl(SiteNo) + HdurlImg;
                LocalPicture.Show(this.picBoxHDThumb, HdurlImg);
            }
            else
            {
                this.picBoxHDThumb.Image = Properties.Resources.添加图片;
                this.picBoxHDThumb.ImageLocation = null;
            }
            if (string.IsNullOrEmpty(_item.Customs))
            {
                panel11.Visible = false;
                lblThumb.Visible = false;
            }
            // flpXiangqing is only cleared here. Only images with Type "1" are added, and they go
            // to flpLunbo.
            flpLunbo.Controls.Clear();
            flpXiangqing.Controls.Clear();
            foreach (Sp_img item in _itemImgList)
            {
                if (item.Type == "1")
                {
                    PicControl pic = new PicControl();
                    // IsNewLunbo items use square 186 by 186 tiles; others use 180 by 120.
                    if (_item.IsNewLunbo)
                    {
                        pic.SetWidth(186);
                        pic.SetHeight(186);
                    }
                    else
                    {
                        pic.SetWidth(180);
                        pic.SetHeight(120);
                    }
                    // With a watermarked copy, the tile shows that copy while Tag keeps the
                    // original URL. Otherwise the original URL is shown and Tag is not set here.
                    if (!string.IsNullOrEmpty(item.UrlWatermark))
                    {
                        pic.SetNewImg(item.UrlWatermark);
                        pic.Tag = item.Url;
                    }
                    else
                    {
                        string imgurl = item.Url;
                        if (item.Url.Length == 32)
                            imgurl = APIRequest.DictionToImageUrl(SiteNo) + item.Url;
                        pic.SetImg(imgurl);
                    }
                    // Each tile forwards its delete, click, resize, replace, translate, sort and
                    // left/right move events to the form's handlers.
                    pic.UserControlpicDelClicked += new PicControl.picDelClickHandle(picControl_UserControlpicDelClicked);
                    pic.UserControlpicClicked += new PicControl.picClickHandle(picBoxLunbo_Click);
                    pic.linkClicked += new PicControl.linkClickHandle(link_click);
                    pic.linkSizeClicked += new PicControl.linkClickSizeHandle(linkSize_click);
                    pic.linkChangeClicked += new PicControl.linkClickChangeHandle(linkChange_click);
                    pic.linkTranslationClicked += new PicControl.linkClickTranslationHandle(linkTranslation_click);
                    pic.linkSortClicked += new PicControl.linkClickSortHandle(linkSort_click);
                    pic.linkleftClicked += new PicControl.linkLeftClickHandle(leftClick);
                    pic.linkRightClicked += new PicControl.linkRightClickHandle(rightClick);
                    pic.SetLinkVisible(true);
                    this.flpLunbo.Controls.Add(pic);
                }
            }
        }

        /// <summary>
        /// 获取SKU图片
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public object LoadOrderListGridColumnsImage(int flag)
        {
            // Fills SKU image thumbnails in dgvSellPro for one window of fifty counter values;
            // flag picks the window, so flag 2 covers counter values 100 to 149. The returned
            // object carries no data.
            int i = 0;
            foreach (DataGridViewRow rows in dgvSellPro.Rows)
            {
                if (i >= flag * 50 && i < (flag + 1) * 50 && dgvSellPro.Rows.Count > 0)
                {

                    // Rows with no image key in the sku图 Tag are skipped. The continue also skips
                    // the i++ at the end of the loop, so such rows do not advance the counter.
                    if (rows.Cells["sku图"].Tag == null)
                    {
                        continue;
                    }
                    string imgurl = rows.Cells["sku图"].Tag.ToString();
                    if (imgurl.Length == 32)
                        imgurl = APIRequest.DictionToImageUrl(SiteNo) + imgurl;
                    if (rows == null) break;
                    if (!string.IsNullOrEmpty(imgurl))
                    {
                        try
                        {
                            if (dgvSellPro.Rows.Count >= i)
                            {
                                // Loads the full image and draws it scaled into a 40 by 40 bitmap
                                // for the cell. The resolved URL is stored back in Tag, and the
                                // full-size image is kept in the 商家编码 cell's Tag.
                                int n = 40;

                                Image imgtemp = Image.FromStream(LocalPicture.Open(imgurl));
                                Image img = new Bitmap(n, n);
                                Graphics g = Graphics.FromImage(img);
                                g.DrawImage(imgtemp, 0, 0, n, n);
                                rows.Cells["sku图"].Value = img;
                                rows.Cells["sku图"].ToolTipText = "";
                                rows.Cells["sku图"].Tag = imgurl;
                                rows.Cells["商家编码"].Tag = imgtemp;//将大图放于此				
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure marks the cell with tooltip "0", unless the message says
                            // the sku图 column is missing, in which case the cell is left alone.
                            if (dgvSellPro != null && dgvSellPro.Rows.Count > 0 && !ex.Message.Contains("未能找到名为 sku图 的列"))
                            {
                                if (rows.Cells["sku图"] != null)
                                    rows.Cells["sku图"].ToolTipText = "0";
                            }
                        }
                    }
                    else
                    {
                        // An empty key also marks the cell with tooltip "0".
                        rows.Cells["sku图"].ToolTipText = "0";
                    }
                }
                i++;
            }
            return new object();
        }

        /// <summary>
        /// Passes text to Tranlate.translateString with source language fl and target tl. Both
        /// translation paths above call it.
        /// </summary>
        public string translateString(string text, string fl, string tl)
        {
            string tlStr = Tranlate.translateString(text, fl, tl);
            return tlStr;
        }

        /// <summary>
        /// 初始默认店铺
        /// </summary>
        private void InitShop()
        {
            IList<Sys_shop> list = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });//已不用该方法。仅作获取店铺列表
            IList<Bean> blist = new List<Bean>();//构建店铺下拉框数据源
            // The "未选择" placeholder with value "0" goes first; the selection handlers treat value
            // "0" as no shop chosen.
            Bean itemnull = new Bean();
            itemnull.Value = "0";
            itemnull.Name = "未选择";
            blist.Add(itemnull);
            foreach (Sys_shop item in list)
            {
                string Country = APIRequest.DictionCountry(APIRequest.GetShopSiteNo(item));
                Bean btemp = new Bean();
                btemp.Value = DataConvert.ToString(item.Id);
                string isdefault = "";
                if (item.Isdefault) isdefault = "全球 - ";
                // Each entry shows the shop name padded by StrCompletionSpace to 16, then "全球 - "
                // for the default shop, then the country of the shop's site.
                btemp.Name = GoogleTranslate.StrCompletionSpace(item.Name, 16) + " - " + isdefault + Country;
                blist.Add(btemp);
            }
            cmbShop.DataSource = blist;
            cmbShop.DisplayMember = "Name";
            cmbShop.ValueMember = "Value";
            // The editable style with suggest-append lets the user type to find a shop among the
            // list items.
            cmbShop.DropDownStyle = ComboBoxStyle.DropDown;
            cmbShop.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbShop.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Reads the id of the saved shop from user config; the empty default means no shop is
            // restored.
            string shopid = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIshop", "");
            Bean selecteditem = cmbShop.SelectedItem as Bean;
            // The saved shop is only applied if nothing is selected or the current selection is the
            // "未选择" placeholder. Right after binding, the selection is normally the first item,
            // which is that placeholder.
            if ((selecteditem == null || selecteditem.Value == "0") && !string.IsNullOrEmpty(shopid))
            {
                // When the id matches an item, selecting by value changes the selection and so
                // runs cmbShop_SelectedIndexChanged, which loads that shop's state.
                cmbShop.SelectedValue = shopid;
            }
        }

        /// <summary>
        /// Switches the form to the chosen shop. Nothing happens for the placeholder, for an id
        /// with no stored shop, or for a shop whose app key is empty.
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean _selectedItem = cmbShop.SelectedItem as Bean;
            if (_selectedItem != null && _selectedItem.Value != "0")
            {
                Sys_shop _shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(_selectedItem.Value));
                if (_shop == null) return;
                if (APIRequest.GetShopAppkey(_shop) != "")
                {
                    // These ConfigShopee values are static; getSupportSizeChart reads ShopIdInt,
                    // so they are set before any categories load.
                    ConfigShopee.Shopid = _shop.Appkey;
                    ConfigShopee.ShopName = _shop.Name;
                    ConfigShopee.ShopIdInt = _shop.Id;
                    _spClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, _shop.Appkey.ToString());
                    SiteNo = APIRequest.GetShopSiteNo(_shop);
                    ShopType = APIRequest.GetShopType(_shop);
                    // A UseApi value of 100 marks the shop as local.
                    ShopIsLocal = ((_shop.UseApi == 100) ? true : false);
                    // SiteNo and ShopType are set before categories are refreshed and the first
                    // combo is filled, because the later handlers read them.
                    OrderListPresenter.RefreshCate(SiteNo, _shop.Id, 0);
                    InitFirstSortCmb2(this.cmbSortFirst, DataConvert.ToInt(_selectedItem.Value), 0);
                    if (ShopType == 2)//跨境店铺
                    {
                        if (_shop.AdjustmentRate == 0 && _shop.AdjustmentRate != null)
                        {
                            ToolServer.ShopData.GetShopServiceRate(_shop);//如果DB中还没有服务费率值，先调用接口获取一下，更新到DB后再重新读取
                        }
                        if (IsView)//仅用于查看此处时能获取服务费率
                        {
                            if (_shop.ServiceRate > 0 && _shop.ServiceRate != null)
                            {
                                IsServiceRate = true;
                            }
                        }
                    }
                    else if (ShopType == 1)//本土店铺，默认有服务费
                    {
                        IsServiceRate = true;
                    }
                    _Shop = _shop;
                    // The deeper category combos return to their first item, and then the template
                    // combo is rebound for the new shop.
                    if (cmbSortSecond.SelectedIndex > 0) cmbSortSecond.SelectedIndex = 0;
                    if (cmbSortThird.SelectedIndex > 0) cmbSortThird.SelectedIndex = 0;
                    if (cmbSortFourth.SelectedIndex > 0) cmbSortFourth.SelectedIndex = 0;
                    if (cmbSortFive.SelectedIndex > 0) cmbSortFive.SelectedIndex = 0;

                    // DataSource is cleared before InitCmbTemplate binds the new templates.
                    cmbTemplate.DataSource = null;
                    InitCmbTemplate(_shop, 0);
                }
            }
        }

        /// <summary>
        /// In the category cascade, each level's handler fills the next combo with children of the
        /// selected value for the current shop and clears the levels below. Value "0" does nothing.
        /// When IsLoadFirst is false, focus moves to the next combo and it drops down.
        /// </summary>
        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean shopiditem = cmbShop.SelectedItem as Bean;
            Bean _selecteditem = cmbSortFirst.SelectedItem as Bean;
            if (_selecteditem != null && _selecteditem.Value != "0")
            {
                InitFirstSortCmb2(this.cmbSortSecond, DataConvert.ToInt(shopiditem.Value), DataConvert.ToInt(_selecteditem.Value));
                cmbSortFive.DataSource = null;
                cmbSortFourth.DataSource = null;
                cmbSortThird.DataSource = null;
                if (!IsLoadFirst) { cmbSortSecond.Focus(); cmbSortSecond.DroppedDown = true; }
            }
        }

        /// <summary>
        /// This level also requires _item, because getSupportSizeChart writes to it. From this
        /// level on, the size-chart controls and attributes reload on each choice.
        /// </summary>
        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean shopiditem = cmbShop.SelectedItem as Bean;
            Bean _selecteditem = cmbSortSecond.SelectedItem as Bean;
            if (_selecteditem != null && _selecteditem.Value != "0" && _item != null)
            {
                InitFirstSortCmb2(this.cmbSortThird, DataConvert.ToInt(shopiditem.Value), DataConvert.ToInt(_selecteditem.Value));
                cmbSortFive.DataSource = null;
                cmbSortFourth.DataSource = null;
                if (!IsLoadFirst) { cmbSortThird.Focus(); cmbSortThird.DroppedDown = true; }
                getSupportSizeChart(_selecteditem.Value);//客户端针对pdd个别有尺码表的店铺做了尺码表按钮显示控制
                loadAttributes();
            }
        }

        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean shopiditem = cmbShop.SelectedItem as Bean;
            Bean _selecteditem = cmbSortThird.SelectedItem as Bean;
            if (_selecteditem != null && _selecteditem.Value != "0")
            {
                InitFirstSortCmb2(this.cmbSortFourth, DataConvert.ToInt(shopiditem.Value), DataConvert.ToInt(_selecteditem.Value));
                cmbSortFive.DataSource = null;
                // The fourth level opens only when it holds more than one item, meaning it has
                // entries beyond the first.
                if (!IsLoadFirst && cmbSortFourth.Items.Count > 1) { cmbSortFourth.Focus(); cmbSortFourth.DroppedDown = true; }
                // If the fourth level has only one entry, the fifth is reset to its first item. If
                // the fifth is empty, it gets a single "无需选择" entry with value "0", which the
                // handlers treat as no selection.
                if (cmbSortFourth.Items.Count == 1 && cmbSortFive.Items.Count > 1)
                {
                    cmbSortFive.SelectedIndex = 0;
                }
                else if (cmbSortFive.Items.Count == 0)
                {
                    IList<Bean> list = new List<Bean>();
                    Bean item = new Bean();
                    item.Value = "0";
                    item.Name = "无需选择";
                    list.Add(item);
                    cmbSortFive.DataSource = list;
                    cmbSortFive.DisplayMember = "Name";
                    cmbSortFive.ValueMember = "Value";
                }
                getSupportSizeChart(_selecteditem.Value);//客户端针对pdd个别有尺码表的店铺做了尺码表按钮显示控制
                loadAttributes();
            }
        }

        /// <summary>
        /// Fills the fifth level from the fourth, then refreshes the size-chart controls and
        /// attributes.
        /// </summary>
        private void cmbSortFourth_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean shopiditem = cmbShop.SelectedItem as Bean;
            Bean _selecteditem = cmbSortFourth.SelectedItem as Bean;
            if (_selecteditem != null && _selecteditem.Value != "0")
            {
                InitFirstSortCmb2(this.cmbSortFive, DataConvert.ToInt(shopiditem.Value), DataConvert.ToInt(_selecteditem.Value));
                if (!IsLoadFirst && cmbSortFive.Items.Count > 1) { cmbSortFive.Focus(); cmbSortFive.DroppedDown = true; }
                getSupportSizeChart(_selecteditem.Value);//客户端针对pdd个别有尺码表的店铺做了尺码表按钮显示控制
                loadAttributes();
            }
        }

        /// <summary>
        /// Decides whether the current category allows a size chart. It stores "1" or "0" in
        /// _item.Customer_num and shows or hides the HD-thumb picture box and its two labels, which
        /// serve as the size-chart picker. Nothing changes when getCategoryId returns 0 or less.
        /// </summary>
        private void getSupportSizeChart(string selectBeanValue)
        {
            int categoryId = getCategoryId();
            if (categoryId > 0)
            {
                // Cross-border shops ask the API using the shop id from ConfigShopee and the id
                // from getCategoryId. A null response or null Response counts as not supported.
                if (ShopType == 2) //跨境类店铺
                {
                    DorteZa.V2_Support_size_chartResponse hasSizeChart = OrderListPresenter.V2_Support_size_chart(ConfigShopee.ShopIdInt, categoryId);
                    if (hasSizeChart != null && hasSizeChart.Response != null && hasSizeChart.Response.Support_size_chart)//当前分类ID支持尺码表
                    {
                        _item.Customer_num = "1";//跟pdd字段尺码表重用这个字段
                        this.picBoxHDThumb.Visible = true;
                        this.lblHDThumbDesc.Visible = true;
                        this.lblHDThumb.Visible = true;
                    }
                    else
                    {
                        _item.Customer_num = "0";//跟pdd字段尺码表重用这个字段
                        this.picBoxHDThumb.Visible = false;
                        this.lblHDThumbDesc.Visible = false;
                        this.lblHDThumb.Visible = false;
                    }
                }
                else if (CategoryList3 != null && CategoryList3.Count > 0) //本土、代运营类店铺
                {
                    // Other shops look up the value of the combo that just changed in the cached
                    // CategoryList3. Convert.ToInt32 throws on a non-numeric value, and an
                    // unmatched key leaves everything as it was.
                    int temp = Convert.ToInt32(selectBeanValue);
                    Sp_pddCategory cats = CategoryList3.Find(a => a.keys == temp);
                    if (cats != null)
                    {
                        // isSizechart becomes its numeric string, so only "1" shows the size-chart
                        // controls.
                        _item.Customer_num = Convert.ToInt16(cats.isSizechart).ToString();//	是否支持客户端自定义尺码表，在子类目可以获取时产生，如果为0则不能添加客户端尺码表，1则可以
                        if (_item.Customer_num == "1")
                        {
                            this.picBoxHDThumb.Visible = true;
                            this.lblHDThumbDesc.Visible = true;
                            this.lblHDThumb.Visible = true;
                        }
                        else
                        {
                            this.picBoxHDThumb.Visible = false;
                            this.lblHDThumbDesc.Visible = false;
                            this.lblHDThumb.Visible = false;
                        }
                    }
                }
            }
        }
    }//end of class
}//end of namespace
