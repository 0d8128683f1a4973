/*
 * A modal dialog that moves a batch of Sp_pddItem records to one shop, one category path, or both.
 * The constructor fills the modify-type and shop combos. Choosing a shop sets SiteNo and Rate and
 * loads the level-one categories through Presenter, and each real choice at one level loads the
 * next, up to five. btnOk_Click checks the choices, writes ShopId, the category names and Cat_id
 * into each item, saves it, applies CommonPresenter.SetCatAndProperty and recomputes the SKU
 * selling prices from Rate. Presenter must be set before a real shop is picked, and SiteNo and
 * Rate carry over from the last accepted shop.
 */
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DorteZa;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    //处理类目 同时处理类目中文翻译
    public class BatchEditShopAndCatView : Form
    {
        /// <summary>
        /// 数据
        /// </summary>
        IList<Sp_pddItem> _itemList;
        /// <summary>
        /// Can be preset through the CommonPresenter setter, which then skips the ObjectGetter
        /// lookup.
        /// </summary>
        ICommonPresenter _commonPresenter = null;
        
        private GetCategoriesResponse ListGetCategories;
        private int _TableCount;
        /// <summary>
        /// InitializeComponent must run first, because InitType and InitShop bind combos it creates
        /// and rely on the handlers it attaches; Presenter is still null during construction.
        /// </summary>
        public BatchEditShopAndCatView()
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;

            InitializeComponent();
            InitType();
            InitShop();
        }

        /// <summary>
        /// The caller must assign this before a real shop is chosen, because the shop, refresh,
        /// category and OK handlers all call it.
        /// </summary>
        public IOrderListPresenter Presenter { get; set; }

        /// <summary>
        /// Fetched on first use and then kept.
        /// </summary>
        ICommonPresenter CommonPresenter
        {
            get
            {
                if (this._commonPresenter == null)
                {
                    // Only btnOk_Click reads CommonPresenter, so the lookup happens at the first
                    // category save rather than when the dialog opens.
                    this._commonPresenter = ObjectGetter.GetPresenter<ICommonPresenter>();
                }
                return this._commonPresenter;
            }
            set
            {
                this._commonPresenter = value;
            }
        }

        /// <summary>
        /// Modal and returns nothing. Unlike showView2, it does not prepare the modify-type, fourth
        /// and fifth combos.
        /// </summary>
        public void showView(IList<Sp_pddItem> itemList)
        {
            HotKey.cmbInit(cmbShop);
            HotKey.cmbInit(cmbSortFirst);
            HotKey.cmbInit(cmbSortSecond);
            HotKey.cmbInit(cmbSortThird);
            // _itemList is read only in btnOk_Click, and the dialog changes the caller's items in
            // place.
            this._itemList = itemList;

            this.ShowDialog();
        }

        /// <summary>
        /// Returns the dialog result, so the caller can tell OK from Cancel.
        /// </summary>
        public DialogResult showView2(IList<Sp_pddItem> itemList)
        {
            HotKey.cmbInit(cmbModifyType);
            HotKey.cmbInit(cmbShop);
            HotKey.cmbInit(cmbSortFirst);
            HotKey.cmbInit(cmbSortSecond);
            HotKey.cmbInit(cmbSortThird);
            HotKey.cmbInit(cmbSortFourth);
            HotKey.cmbInit(cmbSortFive);
            this._itemList = itemList;

            // dr is OK after btnOk_Click runs to its end, and Cancel after the Cancel button,
            // Escape or closing the window; a validation message in btnOk_Click leaves the dialog
            // open, so no result is returned yet.
            DialogResult dr= this.ShowDialog();
            return dr;
        }
        /// <summary>
        /// 修改类型
        /// </summary>
        public void InitType()
        {
            // The Values are not read in this class: btnOk_Click and
            // cboModifyType_SelectedIndexChanged test SelectedIndex, so reordering these entries
            // changes which mode each text runs.
            IList<Bean> cbList = new List<Bean>();
            cbList.Add(new Bean("修改店铺和类目", "0"));
            cbList.Add(new Bean("仅修改店铺", "1"));
            cbList.Add(new Bean("仅修改分类", "2"));
            // Binding selects the first entry, so the default mode changes both the shop and the
            // category.
            this.cmbModifyType.DataSource = cbList;
            this.cmbModifyType.DisplayMember = "Name";
            this.cmbModifyType.ValueMember = "Value";
        }
        /// <summary>
        /// 初始化店铺
        /// </summary>
        public void InitShop()
        {
            // Index 0 is the "未选择" placeholder with value "0". The shop handler ignores that
            // value, so binding never loads categories or reaches Presenter before a real shop is
            // picked.
            IList<Sys_shop> shopList = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });
            // The shop list is built fresh on each call, so a shop added through btnAddShop_Click
            // appears after the rebind.
            IList<Bean> cbList = new List<Bean>();
            Bean newCb = new Bean();
            newCb.Value = "0";
            newCb.Name = "未选择";
            cbList.Add(newCb);
            foreach (Sys_shop shop in shopList)
            {
                // Each entry is shown as "site - shop name", and its value is the shop id as text.
                string SiteNo = APIRequest.DictionCountry(APIRequest.GetShopSiteNo(shop));
                Bean cb = new Bean();
                cb.Value = DataConvert.ToString(shop.Id);
                cb.Name = SiteNo + " - " + shop.Name;
                cbList.Add(cb);
            }
            // Each rebinding starts from the placeholder, so any earlier shop choice is dropped
            // from the combo.
            this.cmbShop.DataSource = cbList;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
        }
        /// <summary>
        /// Null until a shop with a non-empty app key is accepted; InitFirstSortCmb2 and
        /// btnRreshSort_Click read it as the site of the category lists.
        /// </summary>
        public string SiteNo { get; set; }
        /// <summary>
        /// Stays 0 until a real shop is picked, and unlike SiteNo it is updated even for a shop
        /// whose app key is empty.
        /// </summary>
        public decimal Rate { get; set; }

        /// <summary>
        /// 根据店铺ID类型获取一级类目
        /// </summary>
        /// <param name="cmbItem"></param>
        /// <param name="shopId"></param>
        private void InitFirstSortCmb2(ComboBox cmbItem, int shopId,int parentId = 0)
        {
            // Loads the children of parentId (0 for the top level) into cmbItem. Index 0 is always
            // a placeholder with value "0": "请选择", or "无需选择" when there are no children. An
            // unknown shop leaves cmbItem unchanged.
            IList<Sp_pddCategory> shopList = new List<Sp_pddCategory>();
            
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopId);
            if (shop == null)
            {
                return;
            }
            // ShopType picks the category set to query and gates both the translation fetch and
            // the translated display below.
            int ShopType = APIRequest.GetShopType(shop);

            
            // SiteNo comes from the last shop accepted in cmbShop_SelectedIndexChanged, not from
            // shopId.
            shopList = Presenter.getCategoryItemByParentKey(parentId, this.SiteNo, ShopType);
            
            // Translation is fetched only when the list has more than two entries, the first three
            // have none, the site code is neither "TWD" nor empty, and ShopType is 10. It runs on
            // a worker thread while this thread polls up to five times about a second apart,
            // reloading the list each time. It stops early once the first entry has a translation
            // or the list is empty, so the dialog can block for roughly five seconds.
            if (shopList != null && shopList.Count > 2&& string.IsNullOrEmpty(shopList[0].nameTranslate) && string.IsNullOrEmpty(shopList[1].nameTranslate) && string.IsNullOrEmpty(shopList[2].nameTranslate) && SiteNo != "TWD" && SiteNo != ""&& ShopType == 10)
            {
                
                {
                    ThreadStart childref = new ThreadStart(() => {
                        Presenter.TranslateCategroy(shopList, SiteNo);
                    });
                    // The thread is neither joined nor marked as background, so it can keep
                    // running after this method returns and after the dialog closes.
                    new Thread(childref).Start();
                    for (int index = 0; index < 5; index++)
                    {
                        if (shopList == null || shopList.Count <= 0 || !string.IsNullOrEmpty(shopList[0].nameTranslate))
                        {
                            break;
                        }
                        else
                        {
                            // The sleeps run on the UI thread, so the dialog neither repaints nor
                            // takes input while it polls.
                            Thread.Sleep(999);
                            shopList = Presenter.getCategoryItemByParentKey(parentId, this.SiteNo, ShopType);
                        }
                    }
                }
            }
            // A null list leaves cmbItem's previous entries in place, so a deeper level can keep
            // categories loaded under an earlier parent.
            if (shopList != null)
            {
                int NotTranslateCount = 0;
                IList<Bean> cbList = new List<Bean>();
                Bean newCb = new Bean();
                newCb.Value = "0";
                newCb.Name = "请选择";
                // An empty list gets the same value "0" with a different text, so code that reads
                // Value cannot tell an empty level from an unchosen one.
                if (shopList.Count == 0)
                {
                    // With only this entry, Items.Count is 1, so the level-four and level-five
                    // checks in btnOk_Click do not demand a choice.
                    newCb.Name = "无需选择";
                }
                cbList.Add(newCb);
                foreach (Sp_pddCategory category in shopList)
                {
                    Bean cb = new Bean();
                    // The category key becomes Cat_id in btnOk_Click when this level is the
                    // deepest real choice; for example, choosing levels one to three stores the
                    // level-three key.
                    cb.Value = category.keys.ToString();
                    // An entry is shown as "name | translation" only when ShopType is below 2.
                    // btnOk_Click splits on '|' and keeps the trimmed first part, so "Shoes | 鞋"
                    // is stored as "Shoes". Any other part count stores the whole display text.
                    if (!string.IsNullOrEmpty(category.nameTranslate) && ShopType < 2)
                        cb.Name = category.name + " | " + category.nameTranslate;
                    else
                    {
                        cb.Name = category.name;
                        NotTranslateCount++;
                    }
                    cbList.Add(cb);
                }
                
                // Deeper combos are not cleared here; they keep their lists until a real choice
                // one level up reloads them.
                cmbItem.DataSource = cbList;
                cmbItem.DisplayMember = "Name";
                cmbItem.ValueMember = "Value";
            }
        }
        
        /// <summary>
        /// The placeholder and unknown shop ids both return before SiteNo, Rate or any list
        /// changes.
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {

            //刷新一级目录
            Bean shop = (cmbShop.SelectedItem as Bean);
            if (shop != null && shop.Value != "0")
            {
                Sys_shop _shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(shop.Value));
                if (_shop == null)
                {
                    return;
                }
                // Rate is captured here and used later in btnOk_Click to set every variant's
                // selling price.
                Rate = APIRequest.GetRate(APIRequest.GetShopSiteNo(_shop), 0);
                // A shop with an empty app key leaves SiteNo and the category lists as they
                // were from the previous shop.
                if (APIRequest.GetShopAppkey(_shop) != "")
                {
                    SiteNo = APIRequest.GetShopSiteNo(_shop);
                    Presenter.RefreshCate(SiteNo, _shop.Id, 0);
                    // Only level one is reloaded for the new shop; levels four and five are not
                    // touched and can still hold the previous shop's entries.
                    InitFirstSortCmb2(this.cmbSortFirst, DataConvert.ToInt(shop.Value));

                    // Levels two and three are sent back to their placeholder only when a real
                    // entry was chosen.
                    if (cmbSortSecond.SelectedIndex > 0)
                    {
                        // Moving to index 0 raises that level's handler with the placeholder
                        // value, which loads nothing further.
                        cmbSortSecond.SelectedIndex = 0;
                    }
                    if (cmbSortThird.SelectedIndex > 0)
                    {
                        cmbSortThird.SelectedIndex = 0;
                    }

                }
            }
        }

        /// <summary>
        /// Uses the SiteNo of the last shop accepted by cmbShop_SelectedIndexChanged, which differs
        /// from the selected shop when that shop has an empty app key.
        /// </summary>
        private void btnRreshSort_Click(object sender, EventArgs e)
        {
            Bean shop = (cmbShop.SelectedItem as Bean);
            // DataConvert.ToInt turns the placeholder's "0" into 0, so the refresh does nothing
            // before a shop is picked.
            if (shop != null && DataConvert.ToInt(shop.Value) != 0)
            {
                // Records the shop id under "PDDZhuli"/"DownloadSort" before refreshing. The
                // refresh passes 1 here, where the shop-change handler passes 0.
                ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort",
                    DataConvert.ToString(DataConvert.ToInt(shop.Value)), "");
                Presenter.RefreshCate(SiteNo, DataConvert.ToInt(shop.Value),1);
                InitFirstSortCmb2(this.cmbSortFirst, DataConvert.ToInt(shop.Value));
               // A real choice is reset to the placeholder. Anything else becomes -1, which clears
               // the selection.
               cmbSortSecond.SelectedIndex = (cmbSortSecond.SelectedIndex > 0 ? 0 : -1);
               // At index -1 SelectedItem is null, which btnOk_Click treats as not chosen: a null
               // level two stops the save, and a null level three ends the path at level two.
               cmbSortThird.SelectedIndex = (cmbSortThird.SelectedIndex > 0 ? 0 : -1);
            }
            
        }
        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the shop entry, not the category entry. Its value is the shop id used for
            // the lookup.
            Bean etype = (cmbShop.SelectedItem as Bean);
            Bean cb = (cmbSortFirst.SelectedItem as Bean);
            if (cb != null && cb.Value != "0")
            {
                // The chosen key becomes parentId; the shop id only resolves ShopType inside
                // InitFirstSortCmb2.
                InitFirstSortCmb2(this.cmbSortSecond, DataConvert.ToInt(etype.Value), DataConvert.ToInt(cb.Value));
                this.cmbSortSecond.Focus();
                // Opens the next level's list so the choice continues there.
                this.cmbSortSecond.DroppedDown = true;
            }
        }

        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {

            Bean etype = (cmbShop.SelectedItem as Bean);
            Bean cb = (cmbSortSecond.SelectedItem as Bean);
            // Only a real level-two choice loads level three; picking the placeholder leaves level
            // three and below as they were.
            if (cb != null && cb.Value != "0")
            {
                InitFirstSortCmb2(this.cmbSortThird, DataConvert.ToInt(etype.Value), DataConvert.ToInt(cb.Value));
                this.cmbSortThird.Focus();
                // Unlike levels four and five, this list is opened even when only the placeholder
                // came back.
                this.cmbSortThird.DroppedDown = true;
            }
        }

        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
           Bean etype = (cmbShop.SelectedItem as Bean);
            Bean cb = (cmbSortThird.SelectedItem as Bean);
            if (cb != null && cb.Value != "0")
            {

                // Level four is refilled for every real level-three choice, while level five is
                // reloaded only from cmbSortFourth_SelectedIndexChanged.
                InitFirstSortCmb2(this.cmbSortFourth, DataConvert.ToInt(etype.Value), DataConvert.ToInt(cb.Value));
                // The list is opened only when there is more than the placeholder.
                if (cmbSortFourth.Items.Count > 1)
                {
                    cmbSortFourth.Focus();
                    cmbSortFourth.DroppedDown = true;
                }
                // When level four has only its placeholder, level five is sent back to its
                // placeholder. When level five was never filled, it gets a single "无需选择" entry so
                // btnOk_Click reads value "0" there.
                if (this.cmbSortFourth.Items.Count == 1&& cmbSortFive.Items.Count > 1)
                {
                    cmbSortFive.SelectedIndex = 0;
                }
                else if (cmbSortFive.Items.Count == 0)
                {
                    IList<Bean> cbList = new List<Bean>();
                    Bean newCb = new Bean();
                    newCb.Value = "0";
                    newCb.Name = "无需选择";
                    cbList.Add(newCb);
                    this.cmbSortFive.DataSource = cbList;
                    this.cmbSortFive.DisplayMember = "Name";
                    this.cmbSortFive.ValueMember = "Value";
                }
            }
        }

        private void cmbSortFourth_SelectedIndexChanged(object sender, EventArgs e)
        {


            Bean etype = (cmbShop.SelectedItem as Bean);
            
            Bean cb = (cmbSortFourth.SelectedItem as Bean);
            if (cb != null && cb.Value != "0")
            {
                // cmbSortFive has no SelectedIndexChanged handler, so a choice there only changes
                // what btnOk_Click reads.
                InitFirstSortCmb2(this.cmbSortFive, DataConvert.ToInt(etype.Value), DataConvert.ToInt(cb.Value));
                if (cmbSortFive.Items.Count > 1)
                {
                    cmbSortFive.Focus();
                    cmbSortFive.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// A message box followed by return leaves the dialog open, so the user can correct the
        /// choice and press OK again; only reaching the end sets OK and closes it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_itemList != null)
            {
                Bean shop = (cmbShop.SelectedItem as Bean);
                // Value "0" is the "未选择" placeholder added by InitShop.
                if (DataConvert.ToInt(shop.Value) == 0)
                {
                    XtraMessageBox.Show("未选择店铺");
                    return;
                }
                // Index 1 changes only the shop. Index 0 changes shop and category, and index 2
                // changes only the category. A shop is still required for index 2, because its
                // type and Rate are used.
                if (cmbModifyType.SelectedIndex == 1)
                {
                    // Shop-only mode saves each item with the new ShopId and nothing else; SKU
                    // prices and category properties are left as they were.
                    foreach (Sp_pddItem item in _itemList)
                    {
                        item.ShopId = DataConvert.ToInt(shop.Value);
                        Presenter.SaveItem(item);
                    }
                }
                else
                {
                    // Each level is read once before the loop, so every item gets the same
                    // category path.
                    Bean cb1 = (cmbSortFirst.SelectedItem as Bean);
                    Bean cb2 = (cmbSortSecond.SelectedItem as Bean);
                    Bean cb3 = (cmbSortThird.SelectedItem as Bean);
                    Bean cb4 = (cmbSortFourth.SelectedItem as Bean);
                    Bean cb5 = (cmbSortFive.SelectedItem as Bean);
                    // At least the first two levels must hold real choices. Level three is
                    // optional; below a real choice, level four or five must be chosen when it
                    // offers entries.
                    if (cb1 == null || cb1.Value == "0" || cb2 == null || cb2.Value == "0")
                    {
                        XtraMessageBox.Show("未选择商品类目");
                        return;
                    }

                    // Items are processed in list order, and each is saved before the next one is
                    // changed.
                    foreach (Sp_pddItem item in _itemList)
                    {
                        if (cmbModifyType.SelectedIndex == 0)
                            item.ShopId = DataConvert.ToInt(shop.Value);
                        if (cb1 != null)
                        {
                            string[] categoryArr = cb1.Name.Split('|');
                            if (categoryArr.Length == 2)
                            {
                                item.Category_name = categoryArr[0].Trim();
                            }
                            else
                            {
                                item.Category_name = cb1.Name;
                            }
                        }
                        if (cb2 != null)
                        {
                            string[] categoryArr = cb2.Name.Split('|');
                            if (categoryArr.Length == 2)
                            {
                                item.Category_name2 = categoryArr[0].Trim();
                            }
                            else
                            {
                                item.Category_name2 = cb2.Name;
                            }
                            // Cat_id is overwritten by each deeper level that has a real choice,
                            // so it ends up as the key of the deepest chosen level.
                            item.Cat_id = cb2.Value;
                        }
                        if (cb3 != null && cb3.Value != "0")
                        {
                            string[] categoryArr = cb3.Name.Split('|');
                            if (categoryArr.Length == 2)
                            {
                                item.Category_name3 = categoryArr[0].Trim();
                            }
                            else
                            {
                                item.Category_name3 = cb3.Name;
                            }
                            item.Cat_id = cb3.Value;
                        }
                        // The check does not depend on the item, so it can only fail on the first
                        // one, before any save, though that item's ShopId, category names and
                        // Cat_id have already been changed in memory.
                        if (cb3 != null && cb3.Value != "0" && cmbSortFourth.Items.Count > 1 && cmbSortFourth.SelectedIndex < 1)
                        {
                            XtraMessageBox.Show("请选择第四级类目");
                            return;
                        }
                        // Levels four and five are read only below a real level-three choice, so
                        // stale lists left in them are ignored when level three is the
                        // placeholder.
                        if (cb3 != null && cb3.Value != "0" && cb4 != null && cb4.Value != "0")
                        {
                            string[] categoryArr = cb4.Name.Split('|');
                            if (categoryArr.Length == 2)
                            {
                                item.Category_name4 = categoryArr[0].Trim();
                            }
                            else
                            {
                                item.Category_name4 = cb4.Name;
                            }
                            item.Cat_id = cb4.Value;
                        }
                        // Like the level-four check, this one can only fail on the first item.
                        if (cb3 != null && cb3.Value != "0" && cb4 != null && cb4.Value != "0" && cmbSortFive.Items.Count > 1 && cmbSortFive.SelectedIndex < 1)
                        {
                            XtraMessageBox.Show("请选择第五级类目");
                            return;
                        }
                        if (cb3 != null && cb3.Value != "0" && cb4 != null && cb4.Value != "0" && cb5 != null && cb5.Value != "0")
                        {
                            string[] categoryArr = cb5.Name.Split('|');
                            if (categoryArr.Length == 2)
                            {
                                item.Category_name5 = categoryArr[0].Trim();
                            }
                            else
                            {
                                item.Category_name5 = cb5.Name;
                            }
                            item.Cat_id = cb5.Value;
                        }
                        // The shop is looked up again for every item. Items handled before a
                        // failed lookup are already saved.
                        Sys_shop _shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(shop.Value));
                        if (_shop == null)
                        {
                            return;
                        }
                        // ShopType comes from the selected shop and is passed to
                        // SetCatAndProperty, also in category-only mode, where ShopId is left
                        // unchanged.
                        int ShopType = APIRequest.GetShopType(_shop);

                        // The item is saved before SetCatAndProperty runs, and this method does
                        // not save it again afterwards.
                        Presenter.SaveItem(item);
                        CommonPresenter.SetCatAndProperty(item, ShopType, null);
                        IList<Sp_sku> skuList = Presenter.getSkuByItemId(item.Id);
                        // getSkuByItemId must return a list, even an empty one, because Count is
                        // read directly.
                        if(skuList.Count > 0)
                        {
                            foreach (Sp_sku sku in skuList)
                            {
                                decimal price = DataConvert.ToDecimal(sku.Price);
                                // Selling price is cost times the site rate, stored as text. For
                                // example, price 10 at rate 2.5 gives "25".
                                sku.Selling_price = DataConvert.ToString(price * Rate);
                            }
                        }
                        // SaveSkuList is called for each item, also when its SKU list is empty.
                        Presenter.SaveSkuList(skuList);
                    }
                }
            }


            // OK is also returned when no item list was passed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton with DialogResult Cancel, so Escape ends the
        /// dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAddShop_Click(object sender, EventArgs e)
        {
            bool flag = ToolServer.ShopData.AddNewShop();
            if (flag)
            {
                // After the rebind, SiteNo, Rate and the category combos still reflect the shop
                // chosen before, until a real shop is picked again.
                InitShop();
            }
        }

        private void cboModifyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 disables the panel, and both other modes enable it again, which undoes
            // an earlier shop-only choice.
            if (cmbModifyType.SelectedIndex == 1)
            {
                // Shop-only mode disables the category panel. btnOk_Click then skips every
                // category field.
                this.panelCategory.Enabled = false;
            }
            else
            {
                this.panelCategory.Enabled = true;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and Dispose only calls
        /// the base.
        /// </summary>
        private IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private SimpleButton btnAddShop;
        private ComboBox cmbShop;
        private Label label5;
        private ComboBox cmbSortThird;
        private ComboBox cmbSortSecond;
        private ComboBox cmbSortFirst;
        private Label label2;
        private CheckBox ckbOnlyShop;
        private ComboBox cmbSortFourth;
        private SimpleButton btnRreshSort;
        private ComboBox cmbSortFive;
        private Label label1;
        private ComboBox cmbModifyType;
        private Panel panelCategory;
        private Panel panelShop;
        private Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five category combos and the refresh button are children of panelCategory, so
        /// disabling that panel in shop-only mode disables them together, while cmbShop and
        /// btnAddShop sit on panelShop and stay usable.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.btnAddShop = new SimpleButton();
            this.cmbShop = new ComboBox();
            this.label5 = new Label();
            this.cmbSortThird = new ComboBox();
            this.cmbSortSecond = new ComboBox();
            this.cmbSortFirst = new ComboBox();
            this.label2 = new Label();
            this.ckbOnlyShop = new CheckBox();
            this.cmbSortFourth = new ComboBox();
            this.btnRreshSort = new SimpleButton();
            this.cmbSortFive = new ComboBox();
            this.label1 = new Label();
            this.cmbModifyType = new ComboBox();
            this.panelCategory = new Panel();
            this.panelShop = new Panel();
            this.label3 = new Label();
            this.panelCategory.SuspendLayout();
            this.panelShop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(509, 166);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(428, 166);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 41;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnAddShop
            // 
            this.btnAddShop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAddShop.Location = new Point(247, 4);
            this.btnAddShop.Name = "btnAddShop";
            this.btnAddShop.Size = new Size(58, 23);
            this.btnAddShop.TabIndex = 49;
            this.btnAddShop.Text = "配置店铺";
            this.btnAddShop.Click += new EventHandler(this.btnAddShop_Click);
            // 
            // cmbShop
            // 
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.Location = new Point(76, 4);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new Size(165, 20);
            this.cmbShop.TabIndex = 48;
            this.cmbShop.SelectedIndexChanged += new EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "选择店铺";
            // 
            // cmbSortThird
            // 
            this.cmbSortThird.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortThird.DropDownWidth = 166;
            this.cmbSortThird.FormattingEnabled = true;
            this.cmbSortThird.Location = new Point(247, 5);
            this.cmbSortThird.Name = "cmbSortThird";
            this.cmbSortThird.Size = new Size(80, 20);
            this.cmbSortThird.TabIndex = 46;
            this.cmbSortThird.SelectedIndexChanged += new EventHandler(this.cmbSortThird_SelectedIndexChanged);
            // 
            // cmbSortSecond
            // 
            this.cmbSortSecond.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortSecond.DropDownWidth = 166;
            this.cmbSortSecond.FormattingEnabled = true;
            this.cmbSortSecond.Location = new Point(161, 5);
            this.cmbSortSecond.Name = "cmbSortSecond";
            this.cmbSortSecond.Size = new Size(80, 20);
            this.cmbSortSecond.TabIndex = 45;
            this.cmbSortSecond.SelectedIndexChanged += new EventHandler(this.cmbSortSecond_SelectedIndexChanged);
            // 
            // cmbSortFirst
            // 
            this.cmbSortFirst.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortFirst.DropDownWidth = 166;
            this.cmbSortFirst.FormattingEnabled = true;
            this.cmbSortFirst.Location = new Point(75, 5);
            this.cmbSortFirst.Name = "cmbSortFirst";
            this.cmbSortFirst.Size = new Size(80, 20);
            this.cmbSortFirst.TabIndex = 44;
            this.cmbSortFirst.SelectedIndexChanged += new EventHandler(this.cmbSortFirst_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 43;
            this.label2.Text = "商品分类";
            // 
            // ckbOnlyShop
            // 
            this.ckbOnlyShop.AutoSize = true;
            this.ckbOnlyShop.Location = new Point(318, 6);
            this.ckbOnlyShop.Name = "ckbOnlyShop";
            this.ckbOnlyShop.Size = new Size(108, 16);
            this.ckbOnlyShop.TabIndex = 50;
            this.ckbOnlyShop.Text = "仅修改上传店铺";
            this.ckbOnlyShop.UseVisualStyleBackColor = true;
            this.ckbOnlyShop.Visible = false;
            // 
            // cmbSortFourth
            // 
            this.cmbSortFourth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortFourth.DropDownWidth = 166;
            this.cmbSortFourth.FormattingEnabled = true;
            this.cmbSortFourth.Location = new Point(333, 5);
            this.cmbSortFourth.Name = "cmbSortFourth";
            this.cmbSortFourth.Size = new Size(80, 20);
            this.cmbSortFourth.TabIndex = 51;
            this.cmbSortFourth.SelectedIndexChanged += new EventHandler(this.cmbSortFourth_SelectedIndexChanged);
            // 
            // btnRreshSort
            // 
            this.btnRreshSort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRreshSort.Location = new Point(508, 4);
            this.btnRreshSort.Name = "btnRreshSort";
            this.btnRreshSort.Size = new Size(68, 23);
            this.btnRreshSort.TabIndex = 84;
            this.btnRreshSort.Text = "刷新类目";
            this.btnRreshSort.Click += new EventHandler(this.btnRreshSort_Click);
            // 
            // cmbSortFive
            // 
            this.cmbSortFive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortFive.DropDownWidth = 166;
            this.cmbSortFive.FormattingEnabled = true;
            this.cmbSortFive.Location = new Point(419, 5);
            this.cmbSortFive.Name = "cmbSortFive";
            this.cmbSortFive.Size = new Size(80, 20);
            this.cmbSortFive.TabIndex = 85;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "修改类型";
            // 
            // cmbModifyType
            // 
            this.cmbModifyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModifyType.FormattingEnabled = true;
            this.cmbModifyType.Location = new Point(77, 37);
            this.cmbModifyType.Name = "cmbModifyType";
            this.cmbModifyType.Size = new Size(165, 20);
            this.cmbModifyType.TabIndex = 48;
            this.cmbModifyType.SelectedIndexChanged += new EventHandler(this.cboModifyType_SelectedIndexChanged);
            // 
            // panelCategory
            // 
            this.panelCategory.Controls.Add(this.label2);
            this.panelCategory.Controls.Add(this.cmbSortFirst);
            this.panelCategory.Controls.Add(this.cmbSortFive);
            this.panelCategory.Controls.Add(this.cmbSortSecond);
            this.panelCategory.Controls.Add(this.btnRreshSort);
            this.panelCategory.Controls.Add(this.cmbSortThird);
            this.panelCategory.Controls.Add(this.cmbSortFourth);
            this.panelCategory.Location = new Point(0, 115);
            this.panelCategory.Name = "panelCategory";
            this.panelCategory.Size = new Size(591, 30);
            this.panelCategory.TabIndex = 86;
            // 
            // panelShop
            // 
            this.panelShop.Controls.Add(this.cmbShop);
            this.panelShop.Controls.Add(this.label5);
            this.panelShop.Controls.Add(this.ckbOnlyShop);
            this.panelShop.Controls.Add(this.btnAddShop);
            this.panelShop.Location = new Point(0, 75);
            this.panelShop.Name = "panelShop";
            this.panelShop.Size = new Size(591, 30);
            this.panelShop.TabIndex = 87;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DarkViolet;
            this.label3.Location = new Point(250, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(101, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "针对同站点的商品";
            // 
            // BatchEditShopAndCatView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(603, 201);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelShop);
            this.Controls.Add(this.panelCategory);
            this.Controls.Add(this.cmbModifyType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditShopAndCatView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量修改商品类目与店铺";
            this.panelCategory.ResumeLayout(false);
            this.panelCategory.PerformLayout();
            this.panelShop.ResumeLayout(false);
            this.panelShop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
