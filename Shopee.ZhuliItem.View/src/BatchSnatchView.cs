/*
 * Batch source-product dialog. The user lists product URLs, typed, pasted from the clipboard or
 * gathered through helper dialogs, then chooses a target shop, a shipping template, a category
 * chain of up to five levels, and price, stock, package and delivery options. The shop combo
 * drives the rest. Its change handler sets the ConfigShopee shop ids, SiteNo and ShopType, then
 * reloads level-one categories and templates. Each category combo's change loads the next level
 * through InitFirstSortCmb2. btnOk_Click validates in a fixed order, copies the choices into
 * CommonProperty, saves most of them through ToolServer.ConfigData and closes with
 * DialogResult.OK. The caller then reads CatchUrls, CommonProperty and CatchItemList. A ShopType
 * of 2 switches price labels, the template refresh path, delivery-day limits, and a background
 * preload of attributes and brands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;

using CatchTaobaoSDK;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using System.Text.RegularExpressions;
using System.Threading;

namespace Shopee.ZhuliItem.View
{
    public partial class BatchSnatchView : DevExpress.XtraEditors.XtraForm
    {
        #region 公共
        /// <summary>
        /// Backing field for SPClient. RefreshTemplate also replaces it directly with a client
        /// built for the shop it is refreshing, so later SPClient reads reuse that shop's client.
        /// </summary>
        private DorteZa.ShopeeClient _spClient = null;
        /// <summary>
        /// Presenter passed into the constructor. It serves categories, templates, attributes and
        /// saved category paths, and is handed on to the search and multi-shop dialogs.
        /// </summary>
        public IOrderListPresenter OrderListPresenter;
        private ICommonPresenter _commonPresenter;
        /// <summary>
        /// Filled only on the "PDDPlug" path in the constructor, from the browser dialog's result;
        /// the caller reads it after the dialog closes.
        /// </summary>
        public IList<GetPddItemFromUrlResponse> CatchItemList;
        private DorteZa.GetCategoriesResponse ListGetCategories;
        /// <summary>
        /// Last logistics response fetched by RefreshTemplate; it is overwritten on every attempt
        /// of that method's retry loop.
        /// </summary>
        private DorteZa.GetLogisticsResponse ListGetLogistics;
        private int _TableCount;
        private bool loadCategoryAfter;
        private bool needFlushCat;
        /// <summary>
        /// Built lazily from the static ConfigShopee values at the moment of first read. A change
        /// to ConfigShopee.Shopid after that has no effect on an existing client unless _spClient
        /// is replaced, as RefreshTemplate does.
        /// </summary>
        private DorteZa.ShopeeClient SPClient
        {
            get
            {
                if (_spClient == null)
                {
                    _spClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, ConfigShopee.Shopid);
                }
                return _spClient;
            }
            set
            {
                _spClient = value;
            }
        }
        /// <summary>
        /// Resolved on first use through ObjectGetter and cached for the life of the form; used for
        /// the picture-download thread and message boxes.
        /// </summary>
        private ICommonPresenter CommonPresenter
        {
            get
            {
                if (_commonPresenter == null)
                {
                    _commonPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ICommonPresenter>();
                }
                return _commonPresenter;
            }
            set
            {
                _commonPresenter = value;
            }
        }

        /// <summary>
        /// Recreated at the start of every btnOk_Click. It only holds a complete set of options
        /// once that method reaches DialogResult.OK; an early return leaves a partly filled object
        /// behind.
        /// </summary>
        public PDDCommonProperty CommonProperty { get; set; }
        /// <summary>
        /// Shop selection made in UploadMoreShopView. btnMoreShop_Click passes the current value
        /// back into that view and stores whatever it returns on OK.
        /// </summary>
        public Dictionary<int, Sp_pddItem> UploadMoreShopList { get; set; }//批量获取至多店铺
        /// <summary>
        /// Set from the selected shop in cmbShop_SelectedIndexChanged. The value 2 selects the
        /// global branch: price labels, InitCmbTemplateV2, the 5-10 day delivery range, no category
        /// translation, and the background attribute preload.
        /// </summary>
        public int ShopType { get; set; }
        /// <summary>
        /// Site code of the selected shop, refreshed only when it differs from the newly selected
        /// shop's site. It is compared against TaiWan for delivery-day limits and passed to every
        /// category and template lookup.
        /// </summary>
        public string SiteNo { get; set; }
        public Dictionary<int, Sp_pddItem> setList = new Dictionary<int, Sp_pddItem>();
        /// <summary>
        /// Cleared when the user cancels the login dialog, so later OK clicks in the same dialog
        /// instance skip the login prompt altogether.
        /// </summary>
        private bool IsTaobaoLogin = true;
        /// <summary>
        /// Site code that switches the domestic delivery range to 5-10 days in btnOk_Click and
        /// rdb24H_CheckedChanged, in place of 7-30.
        /// </summary>
        private string TaiWan = "TWD";
        /// <summary>
        /// Holds either a template count or a result code; it starts at -1 and is overwritten by
        /// each refresh.
        /// </summary>
        private int _TemplateCount = -1;
        #endregion

        /// <summary>
        /// sysName names the source site and isClip controls whether the clipboard may prefill the
        /// URL box.
        /// </summary>
        public BatchSnatchView(IOrderListPresenter Presenter, string sysName = "", bool isClip = true)
        {
            OrderListPresenter = Presenter;
            base.Icon = (Icon)ToolServer.ToolBoxIcon;
            // sysName is only overwritten when a value is given, and this happens before Initsign,
            // which tailors the controls to the site.
            if (sysName != "")
            {
                this.sysName = sysName;
            }
            // Must run before Initsign and InitShop, because both bind data to controls it
            // creates.
            InitializeComponent();

            Initsign();
            // Binding the shop list and restoring the saved shop raise
            // cmbShop_SelectedIndexChanged. That handler is what loads categories and templates
            // during construction.
            InitShop();

            // Disclaimer consent. An empty stored value, as on first run, checks the box and
            // stores "true". A stored "true" checks it. Any other value leaves it unchecked.
            // Checking fires ckbMianZe_CheckedChanged, which enables OK.
            string ckbUse = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "ckbMianZe", "");
            if (string.IsNullOrEmpty(ckbUse))
            {
                this.ckbMianZe.Checked = true;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "ckbMianZe", "true");
            }
            else if (ckbUse == "true")
            {
                this.ckbMianZe.Checked = true;
            }
            // Each category and template drop-down gets the same HotKey setup, done after InitShop
            // has already bound their data.
            HotKey.cmbInit(cmbTemplate);
            HotKey.cmbInit(cmbSortFirst);
            HotKey.cmbInit(cmbSortSecond);
            HotKey.cmbInit(cmbSortThird);
            HotKey.cmbInit(cmbSortFourth);
            HotKey.cmbInit(cmbSortFive);

            // Writes an empty value under the MultiShop key when the dialog opens. btnOk_Click
            // reads that key with the one-argument overload, so a shop list left from an earlier
            // session is not reused.
            APIRequest.Category2Txt("MultiShop", "");

            #region 添加默认URL

            // Clipboard access can throw, for example when another process holds it. Any exception
            // is swallowed and the URL box simply stays empty.
            try
            {
                if (isClip)
                {
                    IDataObject data = Clipboard.GetDataObject();
                    if (data.GetDataPresent(DataFormats.Text))
                    {
                        string cb = (string)data.GetData(DataFormats.Text);
                        // Only text starting with "http" is considered, and the whole clipboard
                        // text is copied, not just the first URL.
                        if (!string.IsNullOrEmpty(cb) && cb.StartsWith("http"))
                        {
                            // && binds tighter than ||, so each site test stands alone. The first
                            // test accepts any text containing the lower-cased sysName plus ".com"
                            // when sysName is non-empty. For example, sysName "1688" matches a
                            // link containing "1688.com". The remaining tests accept site-specific
                            // host names.
                            if (cb.Contains(sysName.ToLower() + ".com") && sysName != "" || sysName == "TB" && (cb.Contains("taobao.com") || cb.Contains("tmall.com")) || sysName == "ZWD17" && (cb.Contains("17zwd.com")) || sysName == "PDD" && (cb.Contains("yangkeduo.com")) || sysName == "PDDPifa" && (cb.Contains("pinduoduo.com")) || sysName == "SP" && (cb.Contains("xiapibuy.com") || cb.Contains("shopee.")))
                            {
                                this.txtUrls.Text = cb;
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
            }
            // "PDDPlug" disables the URL box and opens the browser dialog from inside the
            // constructor. On OK it presets CatchUrls and CatchItemList; btnOk_Click later
            // replaces CatchUrls with the box text.
            if (sysName == "PDDPlug")
            {
                this.txtUrls.Enabled = false;
                GetGoodsBrowserView view = new GetGoodsBrowserView();
                if (view.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + view.CatchUrl;
                    this.CatchUrls = view.CatchUrl;
                    this.CatchItemList = view.CatchItemList;
                }
            }
            #endregion
        }
        /// <summary>
        /// Appends each URL on its own line, with no newline before the first when the box is
        /// empty: an empty box plus ["a","b"] gives "a", newline, "b". An empty list changes
        /// nothing.
        /// </summary>
        public void AddUrls(List<string> urls)
        {
            if (urls.Count > 0)
            {
                foreach (var url in urls)
                {
                    if (string.IsNullOrEmpty(this.txtUrls.Text))
                    {
                        this.txtUrls.Text = url;
                    }
                    else
                    {
                        this.txtUrls.Text += Environment.NewLine + url;
                    }

                }
            }

        }
        /// <summary>
        /// 改变ComboBox的下拉框的宽度，使其能完整的展示数据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_DataSourceChanged(object sender, EventArgs e)
        {
            // Sizes the drop-down to fit the longest display text. It scans the rows of a
            // DataTable data source and keeps the entry with the most characters.
            ComboBox cb = sender as ComboBox;
            string strDummy = "";
            foreach (DataRow row in (cb.DataSource as DataTable).Rows)
            {
                string disvalue = row[cb.DisplayMember].ToString();
                if (strDummy.Length < disvalue.Length)
                {
                    strDummy = disvalue;
                }
            }
            // Width is the measured pixel width of that entry in the combo's font. The vertical
            // scrollbar width is added only when the items outnumber MaxDropDownItems.
            cb.DropDownWidth = (int)cb.CreateGraphics().MeasureString(strDummy, cb.Font).Width + (cb.Items.Count > cb.MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0);
        }

        /// <summary>
        /// Raw URL text taken from the box when OK is pressed, reshaped for "TB" when trimmed to
        /// 500 links; Cancel sets it to "".
        /// </summary>
        public string CatchUrls
        {
            set;
            get;
        }
        /// <summary>
        /// Source-site code ("TB", "1688", "JD", "PDD", "PDDPifa", "VVIC", "AliExpress", "ZWD17",
        /// "SP", "PDDPlug"). It drives Initsign, the clipboard filter and every link-gathering
        /// button.
        /// </summary>
        public string sysName
        {
            set;
            get;
        }

        #region  店铺初始化
        /// <summary>
        /// 初始化店铺列表
        /// </summary>
        private void InitShop()
        {
            // Loads the shops registered under system id 26; every entry added below comes from
            // this list.
            IList<Sys_shop> shopList = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });

            IList<Bean> beanList = new List<Bean>();
            // A "0" placeholder is added unless there is exactly one shop, so a lone shop is
            // selected automatically. With no shops only the placeholder remains, and btnOk_Click
            // rejects the value "0".
            if (shopList.Count != 1)
            {
                Bean bean = new Bean();
                bean.Value = "0";
                bean.Name = "未选择";
                beanList.Add(bean);
            }

            foreach (Sys_shop shop in shopList)
            {
                // Site label shown in each entry, derived from the shop through GetShopSiteNo and
                // DictionCountry.
                string siteNo = APIRequest.DictionCountry(APIRequest.GetShopSiteNo(shop));
                Bean beantmp = new Bean();
                beantmp.Value = DataConvert.ToString(shop.Id);
                string str = "";
                if (shop.Isdefault == true)
                {
                    str = "全球 - ";
                }
                // The shop name is padded to 16 columns, then " - ", an optional default-shop
                // prefix and the site label follow. btnMulitiShop_Click finds shops by searching
                // this text for a region followed by " - ", so the format matters.
                beantmp.Name = GoogleTranslate.StrCompletionSpace(shop.Name, 16) + " - " + str + siteNo;
                beanList.Add(beantmp);
            }

            // Assigning DataSource selects the first entry and raises cmbShop_SelectedIndexChanged
            // before the saved shop is restored below.
            cmbShop.DataSource = beanList;
            cmbShop.DisplayMember = "Name";
            cmbShop.ValueMember = "Value";
            // Switching to an editable style with list-based autocomplete lets the user type part
            // of a shop name to find it.
            cmbShop.DropDownStyle = ComboBoxStyle.DropDown;
            cmbShop.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbShop.AutoCompleteSource = AutoCompleteSource.ListItems;

            // Restores the shop id saved by btnOk_Click; a changed selection raises the shop
            // handler again.
            string strShop = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIshop", "");
            if (!string.IsNullOrEmpty(strShop))
            {
                this.cmbShop.SelectedValue = strShop;
            }

            // SiteNo is only non-empty once the shop handler has run for a real shop. In that case
            // level-one categories are refreshed and rebound a second time here.
            Bean Item = (Bean)this.cmbShop.SelectedItem;
            if (Item != null && !string.IsNullOrEmpty(this.SiteNo))
            {
                //类目初始化
                OrderListPresenter.RefreshCate(this.SiteNo, DataConvert.ToInt(Item.Value), 0);
                InitFirstSortCmb2(this.cmbSortFirst, DataConvert.ToInt(Item.Value));
            }
            // Restores the template id saved by btnOk_Click under TemplateId.
            string strTemplate = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "TemplateId", "");
            this.cmbTemplate.SelectedValue = strTemplate;


            // Restores the last weight text, which btnOk_Click saves only while panelWeight is
            // visible.
            string strWeight = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIweight", "");
            if (!string.IsNullOrEmpty(strWeight))
            {
                this.txbWeight.Text = strWeight;
            }
        }


        private void Initsign()
        {
            #region 倍数关系
            // Each operator combo gets its own list instance. Combos bound to one shared list on a
            // form share a single binding position, so separate lists keep their selections
            // independent.
            IList<Bean> ItemList = new List<Bean>();

            Bean bean = new Bean();
            bean.Value = "+";
            bean.Name = "+";
            ItemList.Add(bean);

            Bean bean2 = new Bean();
            bean2.Value = "-";
            bean2.Name = "-";
            ItemList.Add(bean2);

            Bean bean3 = new Bean();
            bean3.Value = "*";
            bean3.Name = "*";
            ItemList.Add(bean3);

            Bean bean4 = new Bean();
            bean4.Value = "/";
            bean4.Name = "/";
            ItemList.Add(bean4);

            this.cmbTeam.DataSource = ItemList;
            this.cmbTeam.DisplayMember = "Name";
            this.cmbTeam.ValueMember = "Value";


            IList<Bean> ItemList2 = new List<Bean>();

            Bean bean5 = new Bean();
            bean5.Value = "+";
            bean5.Name = "+";
            ItemList2.Add(bean5);

            Bean bean6 = new Bean();
            bean6.Value = "-";
            bean6.Name = "-";
            ItemList2.Add(bean6);

            Bean bean7 = new Bean();
            bean7.Value = "*";
            bean7.Name = "*";
            ItemList2.Add(bean7);

            Bean bean8 = new Bean();
            bean8.Value = "/";
            bean8.Name = "/";
            ItemList2.Add(bean8);

            this.cmbSingle.DataSource = ItemList2;
            this.cmbSingle.DisplayMember = "Name";
            this.cmbSingle.ValueMember = "Value";

            IList<Bean> ItemList3 = new List<Bean>();

            Bean bean9 = new Bean();
            bean9.Value = "+";
            bean9.Name = "+";
            ItemList3.Add(bean9);

            Bean bean10 = new Bean();
            bean10.Value = "-";
            bean10.Name = "-";
            ItemList3.Add(bean10);

            Bean bean11 = new Bean();
            bean11.Value = "*";
            bean11.Name = "*";
            ItemList3.Add(bean11);

            Bean bean12 = new Bean();
            bean12.Value = "/";
            bean12.Name = "/";
            ItemList3.Add(bean12);

            this.cmbMarket.DataSource = ItemList3;
            this.cmbMarket.DisplayMember = "Name";
            this.cmbMarket.ValueMember = "Value";
            #endregion

            // Restores each saved operator, falling back to "+" when nothing has been stored.
            string strPDDZHULteamPrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", "");
            if (!string.IsNullOrEmpty(strPDDZHULteamPrice))
            {
                this.cmbTeam.SelectedValue = strPDDZHULteamPrice;
            }
            else
            {
                this.cmbTeam.SelectedValue = "+";
            }

            string strPDDZHULsinglePrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", "");
            if (!string.IsNullOrEmpty(strPDDZHULsinglePrice))
            {
                this.cmbSingle.SelectedValue = strPDDZHULsinglePrice;
            }
            else
            {
                this.cmbSingle.SelectedValue = "+";
            }

            string strPDDZHULmarketPrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", "");
            if (!string.IsNullOrEmpty(strPDDZHULmarketPrice))
            {
                this.cmbMarket.SelectedValue = strPDDZHULmarketPrice;
            }
            else
            {
                this.cmbMarket.SelectedValue = "+";
            }


            // Defaults used when nothing is stored: group-buy operand "0", single-price operand
            // "1", market operand "10".
            string teamPriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", "");
            if (!string.IsNullOrEmpty(teamPriceStr))
            {
                this.txbTeam.Text = teamPriceStr;
            }
            else
            {
                this.txbTeam.Text = "0";
            }

            string singlePriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", "");
            if (!string.IsNullOrEmpty(singlePriceStr))
            {
                this.txbSingle.Text = singlePriceStr;
            }
            else
            {
                this.txbSingle.Text = "1";
            }

            string marketPriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", "");
            if (!string.IsNullOrEmpty(marketPriceStr))
            {
                this.txbMarket.Text = marketPriceStr;
            }
            else
            {
                this.txbMarket.Text = "10";
            }

            // Package length, width and height each default to "10"; btnOk_Click writes back
            // whatever is in the boxes.
            string strPackageLength = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PackageLength", "");
            if (!string.IsNullOrEmpty(strPackageLength))
            {
                this.txbPackageLength.Text = strPackageLength;
            }
            else
            {
                this.txbPackageLength.Text = "10";
            }
            string strPackageWidth = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PackageWidth", "");
            if (!string.IsNullOrEmpty(strPackageWidth))
            {
                this.txbPackageWidth.Text = strPackageWidth;
            }
            else
            {
                this.txbPackageWidth.Text = "10";
            }
            string strPackageHeight = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PackageHeight", "");
            if (!string.IsNullOrEmpty(strPackageHeight))
            {
                this.txbPackageHeight.Text = strPackageHeight;
            }
            else
            {
                this.txbPackageHeight.Text = "10";
            }


            // Stock for "JD" falls back to 100 whenever the stored value converts to zero or less.
            int num = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "JDNum", "JDNum", ""));
            if (num <= 0)
            {
                num = 100;
            }
            this.txbJDNum.Text = DataConvert.ToString(num);

            // Stored flag that decides whether the IE-mode checkbox is shown and which capture
            // path simpleButton1_Click takes.
            bool IsWin10 = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));

            // Per-site layout. Each branch decides whether the JD stock panel, the IE checkbox and
            // the detail-image panel are shown, and which link buttons stay enabled.
            if (sysName == "1688")
            {
                panelJD.Visible = false;

                if (IsWin10)
                {
                    ckbUseIE.Visible = true;
                }
                // Retitles the search button for "1688"; btnGetUrl_Click opens GetSearchItemView
                // for that site.
                btnGetUrl.Text = "1688精品货源";

                bool ckbWeithgCatch1688Bl = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatch1688", ""));
                if (ckbWeithgCatch1688Bl)
                {
                    ckbWeithgCatchBy1688.Checked = true;
                }
                // Moves the "1688" weight checkbox onto the spot used by the "JD" one, since only
                // one of them is ever shown.
                ckbWeithgCatchBy1688.Location = new Point(542, 132);
                ckbWeithgCatchBy1688.Visible = true;
            }
            else if (sysName == "TB")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;

                if (IsWin10)
                {
                    ckbUseIE.Visible = true;
                }
            }
            else if (sysName == "VVIC")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;

                this.btnGetWeb.Enabled = false;
                this.btnGetUrl.Enabled = false;
            }
            else if (sysName == "JD")
            {
                // Only "JD" shows the stock panel, and btnOk_Click then requires a positive stock
                // number.
                panelJD.Visible = true;
                ckbUseIE.Visible = false;

                this.btnGetWeb.Enabled = false;
                this.btnGetUrl.Enabled = false;

                bool ckbWeithgCatchBl = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatchJD", ""));
                if (ckbWeithgCatchBl)
                {
                    ckbWeithgCatchByJD.Checked = true;
                }
                ckbWeithgCatchByJD.Visible = true;
            }
            else if (sysName == "PDD")
            {
                // panel5 holds the detail-image choice and is hidden for "PDD", "PDDPifa" and
                // "SP".
                panelJD.Visible = false;
                ckbUseIE.Visible = false;
                this.panel5.Visible = false;
            }
            else if (sysName == "PDDPifa")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;

                // Red notice shown for "PDDPifa"; that site also loses the web-capture button.
                labPddTip.Text = "此网站数据不能完全同步到最新的价格";
                this.btnGetWeb.Enabled = false;

                this.panel5.Visible = false;
            }
            else if (sysName == "AliExpress")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;
                this.btnGetWeb.Enabled = false;
                this.btnGetUrl.Enabled = false;
            }
            else if (sysName == "ZWD17")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;
                btnGetUrl.Enabled = false;
            }
            else if (sysName == "SP")
            {
                panelJD.Visible = false;
                ckbUseIE.Visible = false;
                this.btnGetWeb.Enabled = false;
                this.btnGetUrl.Enabled = false;
                this.panel5.Visible = false;
            }
        }


        #endregion

        #region 抓取商品事件

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A fresh options object is built on every click, so no value carries over from a
            // click that was rejected.
            CommonProperty = new PDDCommonProperty();

            // Replaces any value preset by the "PDDPlug" path with the current box text.
            this.CatchUrls = txtUrls.Text;

            #region 判断是否淘宝

            string[] arrUrl = CatchUrls.Split(new string[] { "http://", " ", "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (sysName == "TB")
            {
                // The 500-link limit applies only to "TB"; other sites pass any count.
                if (arrUrl != null && arrUrl.Length > 500) //判断链接数超过500条的
                {
                    DialogResult sw = DevExpress.XtraEditors.XtraMessageBox.Show("淘宝抓取限制每次最多抓取500条链接, 是否保留前500条链接继续抓取？", "提示",
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (sw == DialogResult.Yes)
                    {
                        List<string> urls = new List<string>(arrUrl);
                        urls = urls.GetRange(0, 500);
                        for (int i = 0; i < urls.Count; i++)
                        {
                            if (!urls[i].StartsWith("https://"))
                            {
                                urls[i] = "http://" + urls[i];
                            }
                        }
                        CatchUrls = String.Join(Environment.NewLine, urls.ToArray());
                    }
                    else
                    {
                        // Answering No aborts without closing the dialog, so the user can trim the
                        // list by hand.
                        DevExpress.XtraEditors.XtraMessageBox.Show("请手动删除部分链接再进行抓取");
                        return;
                    }
                }
            }
            #endregion

            #region 判断是否需要登录淘宝

            // Taobao login step, run only for "TB" and before the empty-box check below.
            if (sysName == "TB")
            {
                //判断是否有登录淘宝的cookie文件
                string filePath = AppConfig.CurrentDomainDirectory + "taobaoCookie.txt";

                //淘宝提取方式问题  保存一个自定义项  为项目更新时删除旧文件
                string custom = ToolServer.ConfigData.GetUserConfig("AppConfig", "custom", "custom", "");
                // One-time cleanup. While the "custom" key is empty, an existing cookie file is
                // deleted. Both branches then store "1", so the deletion happens at most once per
                // empty key.
                if (File.Exists(filePath) && string.IsNullOrEmpty(custom))
                {
                    ToolServer.ConfigData.SetUserConfig("AppConfig", "custom", "custom", "1");
                    File.Delete(filePath);
                }
                else
                {
                    ToolServer.ConfigData.SetUserConfig("AppConfig", "custom", "custom", "1");
                }

                string taobaoCookieAll = ""; //登录的cookie信息
                DateTime lastModifyDate = new DateTime();
                if (File.Exists(filePath))
                {
                    taobaoCookieAll = File.ReadAllText(filePath);
                }
                // Counter of cancelled logins. The prompt stops once it reaches 3: a counter of 2
                // plus one more cancel becomes 3, and from then on the condition below is false.
                int isTaobaoLogin = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "login", "istaobaologin", ""));
                // One fixed user name skips the login prompt, as does a prior cancel in this
                // dialog instance.
                if (Renrafen.ToolBox.Common.CurrentLoginUser.UserName != "devuser01" && IsTaobaoLogin && isTaobaoLogin < 3)
                {
                    // For a missing file .NET returns a fixed placeholder time, which the year
                    // check below catches.
                    lastModifyDate = File.GetLastWriteTime(filePath); //防止系统时间设置问题

                    // Asks for a login when the cookie file was not written on today's local date,
                    // comparing yyyy-MM-dd strings, or does not exist.
                    if (DateTime.Now.ToString("yyyy-MM-dd") != lastModifyDate.ToString("yyyy-MM-dd") || lastModifyDate.Year == 1601)
                    {
                        string directory = "";
                        // Cancelling the login raises and saves the counter, sets IsTaobaoLogin to
                        // false and aborts this click.
                        var taobaoLoginFrm = new CatchTBLib.TaoBaoLoginView();
                        if (taobaoLoginFrm.ShowDialog() == DialogResult.OK)
                        {
                            directory = taobaoLoginFrm._allCookie;
                        }
                        else
                        {
                            isTaobaoLogin ++;
                            ToolServer.ConfigData.SetUserConfig("AppConfig", "login", "istaobaologin", DataConvert.ToString(isTaobaoLogin));

                            IsTaobaoLogin = false;
                            DevExpress.XtraEditors.XtraMessageBox.Show("必须先登陆淘宝账号才能抓取商品");
                            return;
                        }
                        //如果成功登录淘宝账号 保存对应的cookie
                        if (!string.IsNullOrEmpty(directory) && directory.Contains("sgcookie"))
                        {
                            File.WriteAllText(filePath, directory);
                            taobaoCookieAll = directory;
                            TaskLog.Add(taobaoCookieAll);
                        }
                    }
                }
            }
            #endregion

            #region  检测必填项是否填写
            // Runs after the login step, so an empty box still passes through the login prompt for
            // "TB".
            if (string.IsNullOrEmpty(this.txtUrls.Text))
            {
                XtraMessageBox.Show("未填写抓取地址");
                return;
            }

            if (sysName == "JD")
            {
                if (DataConvert.ToInt(this.txbJDNum.Text) <= 0)
                {
                    XtraMessageBox.Show("抓取京东商品库存必须大于0");
                    return;
                }
                // Stores the stock as a normalised integer, so "0100" is saved as "100".
                ToolServer.ConfigData.SetUserConfig("PddCatch", "JDNum", "JDNum", DataConvert.ToString(DataConvert.ToInt(this.txbJDNum.Text)));
            }
            #region 改变类目和店铺的匹配顺序
            // beanShop is read before the multi-shop check but validated only after it.
            Bean beanShop = (Bean)this.cmbShop.SelectedItem;
            if (rdBtnShopMulit.Checked)
            {
                // Multi-shop mode needs the comma-separated shop list stored by the MultiShop
                // dialog; only whether that value is empty decides the outcome here.
                string shopIds = APIRequest.Category2Txt("MultiShop");
                if (!string.IsNullOrEmpty(shopIds))
                {
                    shopIds.Split(','); ;
                }
                else
                {
                    XtraMessageBox.Show("请选择需要随机分配的店铺");
                    return;
                }
            }
            else
            {
                // In single-shop and more-shop modes the stored multi-shop list is cleared, so
                // later steps that read the key see no list.
                APIRequest.Category2Txt("MultiShop", "");
            }

            #endregion

            // beanShop is null when there are no entries at all; the "0" placeholder is rejected
            // just below.
            if (beanShop == null)
            {
                XtraMessageBox.Show("请先配置店铺信息");
                return;
            }

            if (DataConvert.ToInt(beanShop.Value) == 0)
            {
                XtraMessageBox.Show("未选择店铺");
                return;
            }


            // Guards division by zero for the group-buy and single-price operators when "/" is
            // chosen with an operand of 0.
            if (DataConvert.ToString(this.cmbTeam.SelectedValue) == "/" && DataConvert.ToDecimal(this.txbTeam.Text) == 0)
            {
                XtraMessageBox.Show("团购价格设置不可除以0");
                return;
            }

            if (DataConvert.ToString(this.cmbSingle.SelectedValue) == "/" && DataConvert.ToDecimal(this.txbSingle.Text) == 0)
            {
                XtraMessageBox.Show("单买价格设置不可除以0");
                return;
            }
            // "*" with 0 is rejected only when the base markup is also 0. "*" 0 with a markup of 5
            // is accepted.
            if (DataConvert.ToString(this.cmbSingle.SelectedValue) == "*" && DataConvert.ToDecimal(this.txbSingle.Text) == 0 && DataConvert.ToDecimal(this.txbPostFee.Text) == 0)
            {
                XtraMessageBox.Show("单买价格设置不可乘以0");
                return;
            }

            // A template entry must be selected. The leading "0" entry ("select all") is accepted
            // and becomes templateid 0.
            Bean Item = (Bean)this.cmbTemplate.SelectedItem;
            if (Item == null)
            {
                XtraMessageBox.Show("未加载运费模板，请刷新模板！");
                return;
            }
            // A single entry is taken to mean only the leading placeholder is present, with no
            // real template behind it.
            if (this.cmbTemplate.Items.Count == 1)
            {
                XtraMessageBox.Show("未加载运费模板，请至虾皮后台[物流中心]配置！");
                return;
            }
            CommonProperty.templateid = DataConvert.ToInt(Item.Value);
            // The shop record supplies the app key, the UseApi value and the site code used in the
            // category path below.
            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(beanShop.Value));
            CommonProperty.shopId = DataConvert.ToInt(beanShop.Value);
            CommonProperty.shopCode = APIRequest.GetShopAppkey(shop);//虾皮没有子卖家帐号

            CommonProperty.merchant_id = DataConvert.ToString(shop.UseApi);
            CommonProperty.shopType = ShopType;
            // goods_type is fixed at "1". is_folt comes from a hidden checkbox that starts
            // checked.
            CommonProperty.goods_type = "1";
            CommonProperty.is_folt = DataConvert.ToString(ckbIsFolt.Checked);
            CommonProperty.customer_num = DataConvert.ToInt(txbTeamNum.Text);
            CommonProperty.packageLength = txbPackageLength.Text;
            CommonProperty.packageWidth = txbPackageWidth.Text;
            CommonProperty.packageHeight = txbPackageHeight.Text;
            // Package sizes and the goods number are saved before the remaining checks, so they
            // persist even if a later check aborts.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PackageLength", txbPackageLength.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PackageWidth", txbPackageWidth.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PackageHeight", txbPackageHeight.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", this.txbGoodsNo.Text);



            #region 保存配置信息
            // These keys are the ones InitShop and Initsign read back when the dialog next opens.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIshop", DataConvert.ToString(beanShop.Value));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", DataConvert.ToString(this.cmbTeam.SelectedValue));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", DataConvert.ToString(this.cmbSingle.SelectedValue));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", DataConvert.ToString(this.cmbMarket.SelectedValue));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", this.txbTeam.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", this.txbSingle.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", this.txbMarket.Text);


            // Template use is always recorded as "true" along with the chosen template id.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "ckbUseTemplate", "true");
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "TemplateId", DataConvert.ToString(CommonProperty.templateid));


            // "0.##" drops trailing zeros and rounds to two places: 12.3456 becomes "12.35", 3
            // becomes "3".
            decimal postF = DataConvert.ToDecimal(txbPostFee.Text);
            CommonProperty.postFee = postF.ToString("0.##");

            // The pre-sale checkbox sits on the hidden panel2. When checked, its date becomes a
            // Unix-seconds string through ConvertDateTimeInt.
            if (ckbis_pre_sale.Checked)
            {
                CommonProperty.is_pre_sale = "1";
                CommonProperty.Pre_sale_time = ConvertDateTimeInt(this.dateTimePicker1.Value);
            }
            else
            {
                CommonProperty.is_pre_sale = "0";
            }

            if (ckbis_refundable.Checked)
            {
                CommonProperty.is_refundable = "1";
            }
            else
            {
                CommonProperty.is_refundable = "0";
            }

            // second_hand stores the checkbox state converted through DataConvert.ToString.
            CommonProperty.second_hand = DataConvert.ToString(ckbSecondHand.Checked);

            // Domestic shops (ShopType below 2) take 7-30 days, or 5-10 when SiteNo equals TaiWan.
            // Global shops always take 5-10. For example, SiteNo "TWD" with "12" is rejected.
            if (ShopType < 2)
            {

                if (this.rdb24H.Checked)
                {
                    if (this.txtDays.Text.Trim() == "")
                    {
                        XtraMessageBox.Show("预售天数必需填写");
                        return;
                    }
                    int days = DataConvert.ToInt(this.txtDays.Text.Trim());
                    if (SiteNo == TaiWan)
                    {
                        if (days < 5 || days > 10)
                        {
                            XtraMessageBox.Show("发货天数必须是5-10天内");
                            return;
                        }
                    }
                    else
                    {
                        if (days < 7 || days > 30)
                        {
                            XtraMessageBox.Show("发货天数必须是7-30天内");
                            return;
                        }
                    }

                    // Stores the trimmed text rather than the parsed number, so "07" is kept as
                    // "07".
                    CommonProperty.shipment_limit_second = this.txtDays.Text.Trim();
                }
                else
                {
                    // The default branch stores the fixed string "172800" for domestic shops and
                    // "5" for global ones; the other branch stores the typed day count.
                    CommonProperty.shipment_limit_second = "172800";
                    this.txtDaysTip.Visible = false;
                }
            }
            else //境外
            {
                if (this.rdb24H.Checked)
                {
                     if (this.txtDays.Text.Trim() == "")
                     {
                         XtraMessageBox.Show("预售天数必需填写");
                         return;
                     }
                     int days = DataConvert.ToInt(this.txtDays.Text.Trim());
                    if (days < 5 || days > 10)
                    {
                        XtraMessageBox.Show("发货天数必须是5-10天内");
                        return;
                    }

                    CommonProperty.shipment_limit_second = this.txtDays.Text.Trim();
                }
                else
                {
                    CommonProperty.shipment_limit_second = "5";
                    this.txtDaysTip.Visible = false;
                }
            }


            #endregion
            // cat_id ends up as the deepest chosen level. The third-level value set here is
            // overwritten by the second level whenever that combo has an item, then by levels 3-5
            // when their value is not "0".
            Bean item3 = (Bean)this.cmbSortThird.SelectedItem;
            if (item3 != null)
            {
                CommonProperty.cat_id = item3.Value;
            }
            Bean item2 = (Bean)this.cmbSortSecond.SelectedItem;
            if (item2 != null)
            {
                CommonProperty.catId2 = item2.Value;
            }
            // item1 must stay in scope because the category path below starts from it.
            Bean item1 = (Bean)cmbSortFirst.SelectedItem;
            string[] arr;

            if (item1 != null)
            {
                // Entries built as "name | translation" split into two parts, and only the
                // original name is kept: "Women | 女装" gives "Women". Any other shape keeps the
                // full text.
                arr = item1.Name.Split('|');
                if (arr.Length == 2)
                {
                    CommonProperty.category_name = arr[0].Trim();
                }
                else
                {
                    CommonProperty.category_name = item1.Name;
                }
            }
            // Records the deepest level chosen: 2, 3, 4 or 5. It stays 0 when the second combo has
            // no item.
            int selcateNum = 0;
            Bean he2 = (Bean)cmbSortSecond.SelectedItem;
            if (he2 != null)
            {
                arr = he2.Name.Split('|');
                if (arr.Length == 2)
                {
                    CommonProperty.category_name2 = arr[0].Trim();
                }
                else
                {
                    CommonProperty.category_name2 = he2.Name;
                }
                selcateNum = 2;

                CommonProperty.cat_id = he2.Value;
            }
            Bean he3 = (Bean)cmbSortThird.SelectedItem;
            // A deeper level is mandatory whenever its combo has real entries beyond the
            // placeholder. With four items and the placeholder (index 0) still selected, the
            // message appears and the click aborts.
            if (cmbSortThird.Items.Count > 1 && cmbSortThird.SelectedIndex < 1)
            {
                XtraMessageBox.Show("请选择第三级类目");
                return;
            }
            if (he3 != null && he3.Value != "0")
            {
                arr = he3.Name.Split('|');
                if (arr.Length == 2)
                {
                    CommonProperty.category_name3 = arr[0].Trim();
                }
                else
                {
                    CommonProperty.category_name3 = he3.Name;
                }
                selcateNum = 3;
                CommonProperty.cat_id = he3.Value;
            }
            Bean he4 = (Bean)cmbSortFourth.SelectedItem;
            if (cmbSortFourth.Items.Count > 1 && cmbSortFourth.SelectedIndex < 1)
            {
                XtraMessageBox.Show("请选择第四级类目");
                return;
            }
            if (he4 != null && he4.Value != "0")
            {
                arr = he4.Name.Split('|');
                if (arr.Length == 2)
                {
                    CommonProperty.category_name4 = arr[0].Trim();
                }
                else
                {
                    CommonProperty.category_name4 = he4.Name;
                }
                selcateNum = 4;
                CommonProperty.cat_id = he4.Value;
            }
            Bean he5 = (Bean)cmbSortFive.SelectedItem;
            if (cmbSortFive.Items.Count > 1 && cmbSortFive.SelectedIndex < 1)
            {
                XtraMessageBox.Show("请选择第五级类目");
                return;
            }
            if (he5 != null && he5.Value != "0")
            {
                arr = he5.Name.Split('|');
                if (arr.Length == 2)
                {
                    CommonProperty.category_name5 = arr[0].Trim();
                }
                else
                {
                    CommonProperty.category_name5 = he5.Name;
                }
                selcateNum = 5;
                CommonProperty.cat_id = he5.Value;
            }

            // In more-shop mode the combos are disabled and shops come from UploadMoreShopView, so
            // the level-one and level-two check is skipped.
            if (!rdBtnShopMore.Checked)
            {
                if (item1 == null || item1.Value == "0" || item2 == null || item2.Value == "0")
                {
                    XtraMessageBox.Show("未选择商品类目");
                    return;
                }
            }
            // Builds the saved category key as site code, then the chosen level values joined by
            // "-". For site "X" with levels 100, 200, 300 the key is "X-100-200-300" and catId is
            // 300.
            if (shop != null)
            {
                string Warehouse = "";
                string catId = "";
                if (selcateNum == 2)
                {
                    Warehouse = item1.Value + "-" + he2.Value;
                    catId = he2.Value;
                }
                else if (selcateNum == 3)
                {
                    Warehouse = item1.Value + "-" + he2.Value + "-" + item3.Value;
                    catId = he3.Value;
                }
                else if (selcateNum == 4)
                {
                    Warehouse = item1.Value + "-" + he2.Value + "-" + item3.Value + "-" + he4.Value;
                    catId = he4.Value;
                }
                else if (selcateNum == 5)
                {
                    Warehouse = item1.Value + "-" + he2.Value + "-" + item3.Value + "-" + he4.Value + "-" + he5.Value;
                    catId = he5.Value;
                }
                // When selcateNum is 0 the key is just the site code followed by "-".
                Warehouse = APIRequest.GetShopSiteNo(shop) + "-" + Warehouse;

                CommonProperty.Warehouse = Warehouse;

                // The key, the leaf category id and the shop id are saved through the presenter
                // for later use.
                OrderListPresenter.SaveAttributes(Warehouse, catId, beanShop.Value);
            }
            #endregion
            // skuSpec and LunboPic are written with fixed values on every successful click.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "skuSpec", "480");

            #region 主图设置
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "LunboPic", "newScaling");
            #endregion
            #region 详情图片设置
            // Records which detail-image mode is chosen. If neither radio button is checked, the
            // stored value is left unchanged.
            if (this.rdbCut.Checked)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "XiangqingPic", "Cut");
            }
            if (this.rdbPic.Checked)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "XiangqingPic", "Pic");
            }
            #endregion
            #region 基本信息设置

            // Weight is required only while panelWeight is visible; the raw text is saved and a
            // decimal-normalised copy goes into CommonProperty.
            if (panelWeight.Visible)
            {
                if (string.IsNullOrEmpty(txbWeight.Text))
                {
                    XtraMessageBox.Show("商品重量不能为空");
                    return;
                }
                CommonProperty.weight = DataConvert.ToString(DataConvert.ToDecimal(txbWeight.Text));
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIweight", txbWeight.Text);
            }
            #endregion


            // The picture-download thread starts when no preference is stored, or when it is
            // "true" and the shop is global. A stored "true" with a domestic shop, or any "false",
            // skips it.
            string ckbDownPicSelf = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbDownPicSelf", "ckbDownPicSelf", "");
            if (string.IsNullOrEmpty(ckbDownPicSelf) || (DataConvert.ToBoolean(ckbDownPicSelf) && ShopType == 2)) //全球商铺启动下载服务器 // 如果没有保存值，默认开启
            {
                CommonPresenter.StarDownPicThread();
            }

            // Setting DialogResult closes the modal form; the usage count is reported after that.
            this.DialogResult = DialogResult.OK;
            APIRequest.QueryCount("商品链接抓取");


        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing CatchUrls lets the caller tell a cancel apart even when text remains in the
            // box.
            this.CatchUrls = "";
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 动态加载类目信息

        /// <summary>
        /// Loads the children of parentId into cmbItem. Binding the list raises cmbItem's selection
        /// handler, which continues the cascade.
        /// </summary>
        private void InitFirstSortCmb2(ComboBox cmbItem, int shopId, int parentId = 0)
        {
            IList<Sp_pddCategory> cateList = new List<Sp_pddCategory>();
            cateList = OrderListPresenter.getCategoryItemByParentKey(parentId, this.SiteNo, this.ShopType);
            // Translation is kicked off when at least three entries exist and the first three have
            // no translation. It also needs a site that is not TaiWan, does not start with "MY"
            // and is not empty, and a domestic shop.
            if (cateList != null && cateList.Count > 2
                && string.IsNullOrEmpty(cateList[0].nameTranslate)
                && string.IsNullOrEmpty(cateList[1].nameTranslate)
                && string.IsNullOrEmpty(cateList[2].nameTranslate)
                && SiteNo != TaiWan && !SiteNo.StartsWith("MY")
                && (SiteNo != "")
                && ShopType < 2
                )
            {
                // The translation runs on a separate thread. The loop below then re-reads the list
                // up to 5 times, about a second apart, blocking the UI thread for roughly 5
                // seconds at most, and stops as soon as the first entry is translated.
                ThreadStart starter = () =>
                {
                    OrderListPresenter.TranslateCategroyByStep(cateList, SiteNo);
                };
                new Thread(starter).Start();
                for (int i = 0; i < 5; i++)
                {
                    if (cateList == null || cateList.Count <= 0 || !string.IsNullOrEmpty(cateList[0].nameTranslate))
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(999);
                        cateList = OrderListPresenter.getCategoryItemByParentKey(parentId, this.SiteNo, this.ShopType);
                    }
                }
            }

            #region 转译异常--为提高抓取出错率 特加入异常重试逻辑
            // If the lookup returns null the combo keeps its previous data source.
            if (cateList != null)
            {
                int transflag = 0;

                IList<Bean> ItemList = new List<Bean>();
                // Placeholder "0" leads the list. Its text is "无需选择" when there are no children,
                // which is how getCategoryId and btnOk_Click recognise a level needing no choice.
                Bean bean = new Bean();
                bean.Value = "0";
                bean.Name = "请选择";
                if (cateList.Count == 0)
                {
                    bean.Name = "无需选择";
                }

                ItemList.Add(bean);
                foreach (Sp_pddCategory pddItem in cateList)
                {
                    Bean beanTmpr = new Bean();
                    beanTmpr.Value = pddItem.keys.ToString();
                    // The "name | translation" form is used only for domestic shops with a
                    // translation present; btnOk_Click later splits it back apart.
                    if (!string.IsNullOrEmpty(pddItem.nameTranslate) && ShopType < 2)
                    {
                        beanTmpr.Name = pddItem.name + " | " + pddItem.nameTranslate;
                    }
                    else
                    {
                        beanTmpr.Name = pddItem.name;
                        transflag++;
                    }
                    ItemList.Add(beanTmpr);

                }
                cmbItem.DataSource = ItemList;
                cmbItem.DisplayMember = "Name";
                cmbItem.ValueMember = "Value";
            }
            #endregion

            #region 马上加载数据
            // For global shops, every level load starts a new background thread that refreshes
            // attributes for the current deepest category.
            if (ShopType == 2)
            {
                ThreadStart starter2 = () =>
                {
                    afterByLoadCategory();
                };
                new Thread(starter2).Start();
            }

            #endregion
        }

        private void afterByLoadCategory()
        {
            // getCategoryId also stores the id in ConfigShopee.CatId, which the API calls below
            // read.
            int catId = getCategoryId();
            // Nothing is fetched until both a category and a shop id are set.
            if (catId > 0 && ConfigShopee.ShopIdInt > 0)
            {
                var rsGetDtsLimit = OrderListPresenter.V2_Get_dts_limit(ConfigShopee.ShopIdInt, ConfigShopee.CatId);

                // An access-token error on the first call stops here, leaving the previously
                // stored ShopeeAddItem results in place.
                if (rsGetDtsLimit.Message.Contains("请求失败,Invalid access_token") || rsGetDtsLimit.Message.Contains("There is no access_token in query."))
                {
                    return;
                }

                // Attributes are requested in "zh-hans", and the brand list is requested with a
                // fixed argument of 1.
                var rsGetAttr = OrderListPresenter.V2_Get_attributes(ConfigShopee.ShopIdInt, ConfigShopee.CatId, "zh-hans");

                var rsBrandList = OrderListPresenter.V2_Get_brand_list(ConfigShopee.ShopIdInt, ConfigShopee.CatId, 1);


                // The results go into static ShopeeAddItem fields, shared with whatever later
                // builds the listing.
                ShopeeAddItem.V2_Get_dts_limit = rsGetDtsLimit;
                ShopeeAddItem.V2_Get_attributes = rsGetAttr;
                ShopeeAddItem.V2_Get_brand_list = rsBrandList;
            }
        }
        #endregion

        #region 类目 改变

        /// <summary>
        /// 获取商品类目ID
        /// </summary>
        /// <returns></returns>
        private int getCategoryId()
        {
            // Walks levels one to five and keeps the deepest id. A placeholder on a level that has
            // real entries resets the id to empty, because the chain is then incomplete.
            string catid = "";

            // Despite its name, item3 reads the first-level combo.
            Bean item3 = (Bean)this.cmbSortFirst.SelectedItem;
            if (item3 != null)
            {
                catid = item3.Value;
            }
            Bean item2 = (Bean)this.cmbSortSecond.SelectedItem;
            if (item2 != null)
            {
                catid = item2.Value;
            }
            // Example: levels 100 and 200 are chosen and level three has 3 items with the
            // placeholder selected, so the id becomes empty. If level three held only "无需选择", the
            // id would stay 200.
            Bean item4 = (Bean)this.cmbSortThird.SelectedItem;
            if (item4 != null && item4.Value != "0")
            {
                catid = item4.Value;
            }
            else if (item4 != null && item4.Value == "0" && cmbSortThird.Items.Count > 1)
            {
                catid = "";
            }
            Bean item5 = (Bean)this.cmbSortFourth.SelectedItem;
            if (item5 != null && item5.Value != "0")
            {
                catid = item5.Value;
            }
            else if (item5 != null && item5.Value == "0" && cmbSortFourth.Items.Count > 1)
            {
                catid = "";
            }
            Bean item6 = (Bean)this.cmbSortFive.SelectedItem;
            if (item6 != null && item6.Value != "0")
            {
                catid = item6.Value;
            }
            else if (item6 != null && item6.Value == "0" && cmbSortFive.Items.Count > 1)
            {
                catid = "";
            }
            // Side effect: the result is stored in ConfigShopee.CatId as well as returned.
            ConfigShopee.CatId = DataConvert.ToInt(catid);
            return ConfigShopee.CatId;
        }


        /// <summary>
        /// ShopSelected Change
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "0" placeholder and shops missing from storage are ignored.
            Bean item = (Bean)this.cmbShop.SelectedItem;
            if (item != null && item.Value != "0")
            {
                Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(item.Value));
                if (shop == null)
                {
                    return;
                }
                if (shop.Appkey.ToString() != "")
                {
                    // This stored app-key text marks a failed authorisation, so the shop is
                    // rejected with a message.
                    if (shop.Appkey == "Operation overtime.")
                    {
                        XtraMessageBox.Show("店铺配置不对，请重新配置授权码");
                        return;
                    }
                    // Global ConfigShopee shop ids are switched before any API work, so later
                    // calls target this shop.
                    ConfigShopee.Shopid = shop.Appkey;
                    ConfigShopee.ShopIdInt = shop.Id;
                    try
                    {
                        // Categories are reloaded only when the site or shop type changes.
                        // Switching between two shops of the same site and type keeps the existing
                        // category lists.
                        if (SiteNo != APIRequest.GetShopSiteNo(shop) || ShopType != APIRequest.GetShopType(shop))
                        {
                            SiteNo = APIRequest.GetShopSiteNo(shop);
                            ShopType = APIRequest.GetShopType(shop);
                            // Global shops show the price formula and its link and relabel the
                            // base price.
                            if (ShopType == 2)
                            {
                                this.label22.Visible = true;
                                this.linkCalc.Visible = true;
                                this.label7.Text = "全球商品价格=抓取价格";
                            }
                            else
                            {
                                this.label22.Visible = false;
                                this.linkCalc.Visible = false;
                                this.label7.Text = "普通商品价格=抓取价格";
                            }
                            OrderListPresenter.RefreshCate(SiteNo, shop.Id, 0);
                            InitFirstSortCmb2(cmbSortFirst, DataConvert.ToInt(item.Value));
                        }
                        // Deeper levels are reset to the placeholder so no choice from the
                        // previous shop is kept.
                        if (cmbSortSecond.SelectedIndex > 0)
                        {
                            cmbSortSecond.SelectedIndex = 0;
                        }
                        if (cmbSortThird.SelectedIndex > 0)
                        {
                            cmbSortThird.SelectedIndex = 0;
                        }
                        if (cmbSortFourth.SelectedIndex > 0)
                        {
                            cmbSortFourth.SelectedIndex = 0;
                        }
                        if (cmbSortFive.SelectedIndex > 0)
                        {
                            cmbSortFive.SelectedIndex = 0;
                        }
                        // The template list is cleared first, so a failed reload leaves it empty
                        // and btnOk_Click asks for a refresh.
                        this.cmbTemplate.DataSource = null;
                        this.InitCmbTemplate(shop);
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex);
                    }


                }
            }

        }

        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = (Bean)this.cmbShop.SelectedItem;

            Bean item2 = (Bean)this.cmbSortFirst.SelectedItem;
            // Needs a real shop and a real first-level choice; the placeholder selection does
            // nothing.
            if (item2 != null && item2.Value != "0" && item != null && item.Value != "0")
            {
                // Levels three and two are reset before level two is rebound with the children of
                // the new choice.
                if (cmbSortThird.SelectedIndex > 0)
                {
                    cmbSortThird.SelectedIndex = 0;
                }
                if (cmbSortSecond.SelectedIndex > 0)
                {
                    cmbSortSecond.SelectedIndex = 0;
                }
                InitFirstSortCmb2(this.cmbSortSecond, DataConvert.ToInt(item.Value), DataConvert.ToInt(item2.Value));
                // The next combo is focused and opened to lead the user down the chain.
                this.cmbSortSecond.Focus();
                this.cmbSortSecond.DroppedDown = true;
            }
        }

        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = (Bean)this.cmbShop.SelectedItem;
            Bean item2 = (Bean)this.cmbSortSecond.SelectedItem;

            if (item2 != null && item2.Value != "0")
            {
                if (cmbSortThird.SelectedIndex > 0)
                {
                    cmbSortThird.SelectedIndex = 0;
                }
                // Levels four and five are unbound, since they belonged to the old second-level
                // choice.
                this.cmbSortFourth.DataSource = null;
                this.cmbSortFive.DataSource = null;
                InitFirstSortCmb2(this.cmbSortThird, DataConvert.ToInt(item.Value), DataConvert.ToInt(item2.Value));
                // Opened only when real entries exist beyond the placeholder.
                if (cmbSortThird.Items.Count > 1)
                {
                    this.cmbSortThird.Focus();
                    this.cmbSortThird.DroppedDown = true;
                }
                loadAttributes();
            }
        }

        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = (Bean)this.cmbShop.SelectedItem;

            Bean item2 = (Bean)this.cmbSortThird.SelectedItem;
            if (item2 != null && item2.Value != "0")
            {
                // Level five is unbound before level four is rebuilt.
                this.cmbSortFive.DataSource = null;
                InitFirstSortCmb2(this.cmbSortFourth, DataConvert.ToInt(item.Value), DataConvert.ToInt(item2.Value));
                if (cmbSortFourth.Items.Count > 1)
                {
                    this.cmbSortFourth.Focus();
                    this.cmbSortFourth.DroppedDown = true;
                }
                // When level four holds only its placeholder, level five is reset. When level five
                // is empty after unbinding, it gets a single "无需选择" entry so the later checks see
                // value "0".
                if (cmbSortFourth.Items.Count == 1 && cmbSortFive.Items.Count > 1)
                {
                    cmbSortFive.SelectedIndex = 0;
                }
                else if (cmbSortFive.Items.Count == 0)
                {
                    IList<Bean> ItemList = new List<Bean>();
                    Bean bean = new Bean();
                    bean.Value = "0";
                    bean.Name = "无需选择";
                    ItemList.Add(bean);
                    cmbSortFive.DataSource = ItemList;
                    cmbSortFive.DisplayMember = "Name";
                    cmbSortFive.ValueMember = "Value";
                }
                loadAttributes();
            }
        }

        private void cmbSortFourth_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = (Bean)this.cmbShop.SelectedItem;

            Bean item2 = (Bean)this.cmbSortFourth.SelectedItem;
            if (item2 != null && item2.Value != "0")
            {
                // Loads level five from the chosen fourth-level id.
                InitFirstSortCmb2(this.cmbSortFive, DataConvert.ToInt(item.Value), DataConvert.ToInt(item2.Value));
                if (cmbSortFive.Items.Count > 1)
                {
                    this.cmbSortFive.Focus();
                    this.cmbSortFive.DroppedDown = true;
                }
                loadAttributes();
            }
        }

        private void loadAttributes()
        {
        }

        /// <summary>
        /// 获取类目
        /// </summary>
        private void btnRreshSort_Click(object sender, System.EventArgs e)
        {
            Bean item = (Bean)this.cmbShop.SelectedItem;
            // needFlushCat is set whether or not a shop is selected.
            needFlushCat = true;
            if (item != null)
            {
                Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(item.Value));
                if (shop == null)
                {
                    return;
                }
                // The placeholder shop id 0 skips the refresh.
                if (DataConvert.ToInt(item.Value) != 0)
                {
                    // Writes an empty value under a key named after the shop id.
                    ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(DataConvert.ToInt(item.Value)), "");

                    // Refreshes categories with a third argument of 1, where the automatic loads
                    // pass 0, then rebinds level one.
                    OrderListPresenter.RefreshCate(this.SiteNo, shop.Id, 1);
                    InitFirstSortCmb2(this.cmbSortFirst, DataConvert.ToInt(item.Value)); //cmbSortFirst
                    IList<Bean> ItemList = new List<Bean>();
                    Bean bean = new Bean();
                    bean.Value = "0";
                    bean.Name = "请选择";
                    ItemList.Add(bean);


                    // Levels two and three are replaced by a fresh placeholder list only when they
                    // had a real selection.
                    if (cmbSortSecond.SelectedIndex > 0)
                    {
                        this.cmbSortSecond.DataSource = ItemList;
                    }
                    if (cmbSortThird.SelectedIndex > 0)
                    {
                        this.cmbSortThird.DataSource = ItemList;
                    }
                }
            }
        }

        private void btnAddShop_Click(object sender, EventArgs e)
        {
            // Reloads the shop list only when a shop was actually added.
            bool added = ToolServer.ShopData.AddNewShop();

            if (added)
            {
                InitShop();
            }
        }

        private void btnMulitiShop_Click(object sender, EventArgs e)
        {
            Bean Item = (Bean)this.cmbShop.SelectedItem;
            if (Item != null && Item.Value != "0")
            {
                int shopId = DataConvert.ToInt(Item.Value);
                MultiShop frm = new MultiShop();
                // MultiShop is opened for the currently selected shop; OK then stores the chosen
                // region under MultiSite.
                DialogResult dr = frm.showView(shopId);
                if (dr == DialogResult.OK)
                {
                    string region = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "MultiSite", "");
                    if (!string.IsNullOrEmpty(region))
                    {
                        // If the current shop's text lacks "region - ", the first shop whose text
                        // contains it is selected. That raises the shop handler and reloads
                        // categories and templates.
                        if (!Item.Name.Contains(region + " - "))
                        {
                            foreach (Bean bean in this.cmbShop.Items)
                            {
                                if (bean.Name.Contains(region + " - "))
                                {
                                    this.cmbShop.SelectedValue = bean.Value;
                                    break;
                                }
                            }
                        }
                    }

                }


            }
        }

        #endregion

        #region Template

        private void btnAddnewTemplate_Click(object sender, EventArgs e)
        {
            // SelectedValue holds the shop id string, and the placeholder gives 0.
            int shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            if (shopId == 0)
            {
                XtraMessageBox.Show("请先选择店铺！");
                return;
            }

            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(shopId));
            if (shop == null)
            {
                XtraMessageBox.Show("店铺不存在");
                return;
            }
            // isDel 1 requests a fresh fetch rather than the cached templates.
            this.InitCmbTemplate(shop, 1);

        }
        
        #endregion
        public void RefreshTemplate(int shopId, int isDel)
        {
            // Counts the templates already cached for this shop, site and type.
            this._TemplateCount = OrderListPresenter.getTemplateCountByShop(shopId, SiteNo, ShopType);
            // Fetches from the API when nothing is cached or a refresh is forced.
            if (this._TemplateCount <= 0 || isDel == 1)
            {
                // Switches the global shop id and builds a new client for that shop, replacing the
                // cached one.
                ConfigShopee.Shopid = shopId.ToString();

                _spClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, shopId.ToString());

                // Up to 3 attempts, 555 ms apart. DoEvents keeps the window responsive, and the
                // loop stops at the first response with a logistics list.
                for (int i = 0; i < 3; i++)
                {
                    DorteZa.GetLogisticsRequest request = new DorteZa.GetLogisticsRequest();
                    this.ListGetLogistics = SPClient.Execute(request);
                    if (this.ListGetLogistics != null && this.ListGetLogistics.logistics != null)
                    {
                        break;
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(555);
                }


                IList<Pdd_template> ItemList = new List<Pdd_template>();


                if (this.ListGetLogistics != null && this.ListGetLogistics.logistics != null)
                {
                    // Only channels whose enabled field is exactly "True" become templates. Each
                    // one records the current SiteNo in Remark.
                    foreach (var Item in this.ListGetLogistics.logistics.FindAll(a => a.enabled == "True"))
                    {
                        Pdd_template template = new Pdd_template();
                        template.Templateid = DataConvert.ToString(Item.logistic_id);
                        template.Templatename = Item.logistic_name;
                        template.Remark = SiteNo; //默认拿站点存放
                        template.Shopid = shopId;
                        ItemList.Add(template);
                    }
                    // Logistics returned but none enabled sets -2 and stops without saving. A null
                    // or empty response leaves the earlier count in place.
                    if (this.ListGetLogistics.logistics.Count > 0)
                    {
                        if (ItemList.Count == 0)
                        {
                            this._TemplateCount = -2;
                            return;
                        }
                        // Saves the templates, then re-counts so _TemplateCount reflects what is
                        // now stored.
                        OrderListPresenter.getTemplate(ItemList, 1, SiteNo, ShopType);
                        this._TemplateCount = OrderListPresenter.getTemplateCountByShop(shopId, SiteNo, ShopType);
                    }
                }

            }

        }

        /// <summary>
        /// 做本地缓存
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="isDel"></param>
        private void InitCmbTemplate(Sys_shop shop, int isDel = 0)
        {
            // RefreshTemplate stores the templates under the shop's own type (what is read back). The
            // result codes are -2 (fetch failed, re-authorise), -1 (no logistics data) and 0
            // (empty). A positive count loads the list.
            if (ShopType == 2)
            {
                this.InitCmbTemplateV2(shop, isDel);
            }
            else
            {
                this.InitCmbTemplateV1(shop, isDel);
            }
        }
        private void InitCmbTemplateV1(Sys_shop shop, int isDel = 0)
        {
            // Domestic path: the presenter refresh gets a type argument of 0, and the templates
            // are then read back by shop key and site.
            IList<Pdd_template> ItemListAll = new List<Pdd_template>();

            // Result codes are checked in order; any positive count falls through to loading the
            // list.
            this._TemplateCount = OrderListPresenter.RefreshTemplate(shop, isDel, 0);

            if (_TemplateCount == -2)
            {
                XtraMessageBox.Show("获取数据失败, 请在[配置店铺]重新授权此店铺！");
                return;
            }
            if (_TemplateCount == -1)
            {
                XtraMessageBox.Show("加载不到虾皮的物流数据,请先确认商家店铺后台[物流设置]中的物流选项是否开启！");
                return;
            }
            if (_TemplateCount == 0)
            {
                XtraMessageBox.Show("物流数据为空,请至虾皮后台设置！");
                return;
            }
            // The shop's app key, converted to an integer, is the lookup key together with the
            // site code.
            ItemListAll = OrderListPresenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), ShopType);

            SetCmbTemplate(ItemListAll);
        }

        private void InitCmbTemplateV2(Sys_shop shop, int isDel = 0)
        {
            IList<Pdd_template> ItemListAll = new List<Pdd_template>();

            // Global path: the presenter refresh gets ShopType, which is 2 here; otherwise it
            // matches the domestic path apart from the -2 message.
            this._TemplateCount = OrderListPresenter.RefreshTemplate(shop, isDel, ShopType);

            if (_TemplateCount == -2)
            {
                XtraMessageBox.Show("物流数据获取失败,请重新授权此商家的店铺！");
                return;
            }
            if (_TemplateCount == -1)
            {
                XtraMessageBox.Show("加载不到虾皮的物流数据,请先确认商家店铺后台[物流设置]中的物流选项是否开启！");
                return;
            }
            if (_TemplateCount == 0)
            {
                XtraMessageBox.Show("物流数据为空,请至虾皮后台设置！");
                return;
            }
            ItemListAll = OrderListPresenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), ShopType);

            SetCmbTemplate(ItemListAll);
        }

        private void SetCmbTemplate(IList<Pdd_template> ItemListAll)
        {
            // A null or empty list leaves the combo unchanged, which can be empty after the shop
            // handler cleared it.
            if (ItemListAll != null && ItemListAll.Count > 0)
            {
                IList<Bean> ItemList = new List<Bean>();
                // Every loaded list starts with a "0" "select all" entry, which is why btnOk_Click
                // treats a single item as no templates.
                Bean bean = new Bean();
                bean.Value = "0";
                bean.Name = "选择全部";
                ItemList.Add(bean);
                foreach (Pdd_template item in ItemListAll)
                {
                    Bean beanTmp = new Bean();
                    beanTmp.Value = DataConvert.ToString(item.Templateid);
                    beanTmp.Name = item.Templatename;
                    ItemList.Add(beanTmp);
                }
                this.cmbTemplate.DataSource = ItemList;
                this.cmbTemplate.DisplayMember = "Name";
                this.cmbTemplate.ValueMember = "Value";
            }

        }
        private void btnCatchSet_Click(object sender, EventArgs e)
        {
            // Opens the fetch-settings dialog modally; its result is not used here.
            CatchSetView catchSetView = new CatchSetView();
            catchSetView.ShowDialog();
        }

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void rdbPic_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbCut_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnSetTemplate_Click(object sender, EventArgs e)
        {
            // Hidden button that opens a fixed page in the default browser.
            string url = "http://mms.pinduoduo.com/Pdd.html#/orders/carriage/list";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void ckbis_pre_sale_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the date panel and resets the date to now; unchecking only hides it.
            if (ckbis_pre_sale.Checked)
            {
                this.panelis_pre_sale.Visible = true;
                this.dateTimePicker1.Value = DateTime.Now;
            }
            else
            {
                this.panelis_pre_sale.Visible = false;
            }
        }

        /// <summary>
        /// 时间转换成时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string ConvertDateTimeInt(System.DateTime time)
        {
            // Returns Unix seconds for a local DateTime, taken in UTC from the UTC epoch. At UTC+8,
            // 1970-01-02 08:00 local gives 86400. DateTime.MinValue gives "" instead of
            // a negative number.
            if (System.DateTime.MinValue == time)
            {
                return "";
            }

            double intResult = 0;
            System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Convert.ToInt64 rounds to the nearest whole second (ties go to even), so 86400.6
            // seconds gives "86401".
            intResult = System.Convert.ToInt64((time.ToUniversalTime() - startTime).TotalSeconds);
            return intResult.ToString();
        }

        #region 境内
        private void rdbPTSP_CheckedChanged(object sender, EventArgs e)
        {
            // The two type radios share this logic, and the handler reads the current state, so it
            // works whichever button raised it.
            if (this.rdbPTSP.Checked)
            {
                this.panelCountry.Visible = false;
            }
            else if (this.rdbJKSP.Checked)
            {
                this.panelCountry.Visible = true;
                Bean Item = (Bean)cmbShop.SelectedItem;
                if (Item != null)
                {
                    initCountry(DataConvert.ToInt(Item.Value));
                }
            }
        }

        private void initCountry(int shopId)
        {
        }
        private void rdbJKSP_CheckedChanged(object sender, EventArgs e)
        {

            // Same as rdbPTSP_CheckedChanged; choosing the import type shows the country panel for
            // the selected shop.
            if (this.rdbPTSP.Checked)
            {
                this.panelCountry.Visible = false;
            }
            else if (this.rdbJKSP.Checked)
            {
                this.panelCountry.Visible = true;

                Bean Item = (Bean)cmbShop.SelectedItem;
                if (Item != null)
                {
                    initCountry(DataConvert.ToInt(Item.Value));
                }
            }

        }
        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // btnGetWeb's handler. These sites show a message instead of opening a capture page.
            if (sysName == "VVIC")
            {
                XtraMessageBox.Show("搜款网暂时不支持批量获取商品链接功能，敬请期待！");
                return;
            }
            if (sysName == "JD")
            {
                XtraMessageBox.Show("京东暂时不支持批量获取商品链接功能，敬请期待！");
                return;
            }
            if (sysName == "PDDPifa")
            {
                XtraMessageBox.Show("拼多多批发暂时不支持批量获取商品链接功能，敬请期待！");
                return;
            }
            if (sysName == "AliExpress")
            {
                XtraMessageBox.Show("速卖通暂时不支持批量获取商品链接功能，敬请期待！");
                return;
            }
            #region
            // The stored flag decides between the built-in capture views and the WebView dialog.
            bool IsWin10 = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));

            if (IsWin10)
            {
                string url = "";
                // "TB" and "1688" use WebView when IE mode is checked; otherwise
                // ShowCatchItemWebView opens the site's start page and returns the gathered URLs
                // as text.
                if (sysName == "TB")
                {
                    if (ckbUseIE.Checked)
                    {
                        WebView webview = new WebView();
                        webview.sysName = sysName;
                        webview.ShowPage();
                        if (webview.ShowDialog() == DialogResult.OK)
                        {
                            txtUrls.Text = txtUrls.Text = this.txtUrls.Text + webview.urlValue;
                        }
                    }
                    else
                    {
                        url = ToolServer.Pdd.Item.ShowCatchItemWebView("https://www.taobao.com");
                    }
                }
                else if (sysName == "1688")
                {
                    if (ckbUseIE.Checked)
                    {
                        WebView webview = new WebView();
                        webview.sysName = sysName;
                        webview.ShowPage();
                        if (webview.ShowDialog() == DialogResult.OK)
                        {
                            txtUrls.Text = txtUrls.Text = this.txtUrls.Text + webview.urlValue;
                        }
                    }
                    else
                    {
                        url = ToolServer.Pdd.Item.ShowCatchItemWebView("https://www.1688.com");
                    }

                }
                else if (sysName == "ZWD17")
                {
                    // "ZWD17" always uses WebView, whatever the IE checkbox says.
                    WebView webview = new WebView();
                    webview.sysName = sysName;
                    webview.ShowPage();
                    if (webview.ShowDialog() == DialogResult.OK)
                    {
                        txtUrls.Text = txtUrls.Text = this.txtUrls.Text + webview.urlValue;
                    }
                }
                else if (sysName == "PDD")
                {
                    url = ToolServer.Pdd.Item.ShowCatchItemWebView("http://mobile.yangkeduo.com/");
                }
                else
                {
                    // Any other site opens the capture view with an empty start address.
                    url = ToolServer.Pdd.Item.ShowCatchItemWebView("");
                }

                // Returned URLs are appended right after the existing text, so any separator must
                // come from the returned value.
                if (!string.IsNullOrEmpty(url))
                {
                    this.txtUrls.Text = this.txtUrls.Text = this.txtUrls.Text + url;
                }
            }
            else
            {
                // Without the flag, every site uses WebView.
                WebView webview = new WebView();
                webview.sysName = sysName;
                webview.ShowPage();
                if (webview.ShowDialog() == DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + webview.urlValue;
                }
            }

            #endregion

        }

        private void btnGetUrl_Click(object sender, EventArgs e)
        {
            // Link-gathering dialogs per site. "VVIC", "JD", "AliExpress" and "ZWD17" only show a
            // notice.
            if (sysName == "VVIC")
            {
                CommonPresenter.MessageShow("搜款网还未支持当前功能，敬请期待！", "提示");
                return;
            }
            if (sysName == "TB")
            {
                // On OK the dialog's collected URLs are appended to the box.
                GetTBItemView GetTBItem = new GetTBItemView("TB");
                if (GetTBItem.ShowDialog() == DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + GetTBItem.CatchUrl;
                }
            }
            else if (sysName == "1688")
            {

                GetSearchItemView searchForm = new GetSearchItemView();
                searchForm.OrderListPresenter = OrderListPresenter;
                // The search dialog for "1688" is opened with SysId 100.
                searchForm.SysId = 100;
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + searchForm.urlValue;
                }
            }
            else if (sysName == "JD")
            {
                CommonPresenter.MessageShow("京东还未支持当前功能，敬请期待！", "提示");
                return;
            }
            else if (sysName == "PDD")
            {
                // "PDD" and "PDDPifa" share GetPDDItemView, which is told the site name.
                GetPDDItemView getItemForm = new GetPDDItemView(sysName);
                if (getItemForm.ShowDialog() == DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + getItemForm.CatchUrl;
                }
            }
            else if (sysName == "PDDPifa")
            {
                GetPDDItemView getItemForm = new GetPDDItemView(sysName);
                if (getItemForm.ShowDialog() == DialogResult.OK)
                {
                    txtUrls.Text = txtUrls.Text = this.txtUrls.Text + getItemForm.CatchUrl;
                }
            }
            else if (sysName == "AliExpress")
            {
                CommonPresenter.MessageShow("速卖通还未支持当前功能，敬请期待！", "提示");
                return;
            }
            else if (sysName == "ZWD17")
            {
                CommonPresenter.MessageShow("17网还未支持当前功能，敬请期待！", "提示");
                return;
            }
        }

        private void btnGetSearch_Click(object sender, EventArgs e)
        {

            // SysId is set for "TB", "1688" and "PDD" only; other sites open the dialog with its
            // default SysId.
            GetSearchItemView searchForm = new GetSearchItemView();
            searchForm.OrderListPresenter = OrderListPresenter;
            if (sysName == "TB")
            {
                searchForm.SysId = 1;
            }
            else if (sysName == "1688")
            {
                searchForm.SysId = 7;
            }
            else if (sysName == "PDD")
            {
                searchForm.SysId = 26;
            }
            // On OK the selected URLs are appended to the box.
            if (searchForm.ShowDialog() == DialogResult.OK)
            {
                txtUrls.Text = txtUrls.Text = this.txtUrls.Text + searchForm.urlValue;
            }

        }

        private void rdb48H_CheckedChanged(object sender, EventArgs e)
        {
            // Default shipping hides the day-count box and its range tip.
            this.txtDays.Visible = false;
            this.txtDaysTip.Visible = false;
        }

        private void rdb24H_CheckedChanged(object sender, EventArgs e)
        {

            // Shows the day-count box and a tip matching the ranges btnOk_Click enforces.
            this.txtDays.Visible = true;

            this.txtDaysTip.Visible = true;

            // Domestic shops show 5-10 days for TaiWan and 7-30 otherwise; global shops always
            // show 5-10.
            if (ShopType < 2)
            {
                if (this.SiteNo == TaiWan)
                {
                    this.txtDaysTip.Text = "(5-10天)";
                }
                else
                {
                    this.txtDaysTip.Text = "(7-30天)";
                }
            }
            else
            {
                this.txtDaysTip.Text = "(5-10天)";
            }
        }

        private void ckbIsFolt_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 插件获取链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLinkMark_Click(object sender, EventArgs e)
        {
            // Opens a fixed help page in the default browser.
            string url = "http://www.help-center.example/help/5375.html";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public static string DictionToPlatform(string type)
        {
            // Maps five site codes to "1" through "5". Any other code throws KeyNotFoundException
            // from the dictionary indexer.
            var myDictionary = new Dictionary<string, string>() { { "TB", "1" }, { "1688", "2" }, { "PDD", "3" }, { "VVIC", "4" }, { "JD", "5" } };
            return myDictionary[type].ToString();
        }

        private string getLink(string text)
        {
            // Collects every http or https URL in the text, each followed by a newline.
            string v = "";
            Regex regex = new Regex(@"(?<url>http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?)");
            var result = regex.Matches(text);

            foreach (Match m in result)
            {
                v = v + m.Result("${url}") + Environment.NewLine;
            }
            return v;
        }

        private void rdBtnShopSingel_CheckedChanged(object sender, EventArgs e)
        {
            // Single-shop mode re-enables every shop, template and category combo.
            cmbShop.Enabled = true;
            cmbTemplate.Enabled = true;
            cmbSortFirst.Enabled = true;
            cmbSortSecond.Enabled = true;
            cmbSortThird.Enabled = true;
            cmbSortFourth.Enabled = true;
            cmbSortFive.Enabled = true;
        }

        private void rdBtnShopMulti_CheckedChanged(object sender, EventArgs e)
        {
            // All combos are enabled first; the shop combo is then locked if a shop is chosen,
            // because that shop supplies the category data.
            cmbShop.Enabled = true;
            cmbTemplate.Enabled = true;
            cmbSortFirst.Enabled = true;
            cmbSortSecond.Enabled = true;
            cmbSortThird.Enabled = true;
            cmbSortFourth.Enabled = true;
            cmbSortFive.Enabled = true;

            Bean Item = (Bean)cmbShop.SelectedItem;
            if (Item != null && Item.Value != "0")
            {
                cmbShop.Enabled = false;
                this.btnMulitiShop.Visible = true;
            }
            else
            {
                //提示
                if (this.rdBtnShopMulit.Checked)
                {
                    // Shown only while multi-shop is the checked option; the selection is then
                    // moved back to single-shop.
                    XtraMessageBox.Show("请先选择一个店铺, 用于加载类目数据");
                    this.rdBtnShopSingel.Checked = true;
                }
            }
        }


        private void rdBtnShopMore_CheckedChanged(object sender, EventArgs e)
        {
            // More-shop mode disables shop, template and category selection, since shops come from
            // UploadMoreShopView and btnOk_Click skips the category check.
            cmbShop.Enabled = false;
            cmbTemplate.Enabled = false;
            cmbSortFirst.Enabled = false;
            cmbSortSecond.Enabled = false;
            cmbSortThird.Enabled = false;
            cmbSortFourth.Enabled = false;
            cmbSortFive.Enabled = false;
        }

        private void btnMoreShop_Click(object sender, EventArgs e)
        {
            UploadMoreShopView frm = new UploadMoreShopView();
            frm.OrderListPresenter = OrderListPresenter;
            List<Sys_shop> ShopList = new List<Sys_shop>();

            // The view gets an empty shop list plus the previous selection, which it can use to
            // pre-check shops.
            frm.Initshop(ShopList, this.UploadMoreShopList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.UploadMoreShopList = frm.UploadMoreShopList;
            }
        }

        private void ckbWeithgCatchByJD_CheckedChanged(object sender, EventArgs e)
        {
            // Checking disables manual weight entry and stores "true". Initsign restoring the
            // saved state also lands here and saves it again.
            CheckBox ckb = sender as CheckBox;
            if (ckb.Checked)
            {
                this.txbWeight.Enabled = false;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatchJD", "true");
            }
            else
            {
                this.txbWeight.Enabled = true;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatchJD", "false");
            }
        }

        private void ckbWeithgCatchBy1688_CheckedChanged(object sender, EventArgs e)
        {
            // Same behaviour as the JD checkbox, stored under the "1688" key.
            CheckBox ckb = sender as CheckBox;
            if (ckb.Checked)
            {
                this.txbWeight.Enabled = false;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatch1688", "true");
            }
            else
            {
                this.txbWeight.Enabled = true;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatch1688", "false");
            }
        }

        /// <summary>
        /// 是否勾选 承诺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbMianZe_CheckedChanged(object sender, EventArgs e)
        {
            // Consent enables OK and stores "true"; withdrawing it disables OK and stores "false".
            if (this.ckbMianZe.Checked)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "ckbMianZe", "true");
                this.btnOk.Enabled = true;
            }
            else
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "ckbMianZe", "false");
                this.btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// 跳转 免责声明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkbMianZe(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the disclaimer text modally.
            MianZeView frm = new MianZeView();
            frm.ShowDialog();
        }

        /// <summary>
        /// Only backspace (code 8) and the digits 0-9 get through; every other key is swallowed.
        /// </summary>
        private void txtDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入的字符不是退格以及数字则不响应  
            if (!((e.KeyChar == (char)8) || (e.KeyChar >= '0' && e.KeyChar <= '9')))
                e.Handled = true;
        }

        private void txbDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车、空格以及不是退格、小数点、数字的字符不响应  
            if (e.KeyChar == (char)13 || e.KeyChar == (char)32)
            {
                // Enter (13) and space (32) are swallowed first.
                e.Handled = true;
            }
            else if (!((e.KeyChar == (char)8) || e.KeyChar == '.' || (e.KeyChar >= '0' && e.KeyChar <= '9')))
            {
                // Otherwise only backspace, '.' and digits pass, so "1.5" can be typed; more than
                // one '.' is not blocked.
                e.Handled = true;
            }
        }

        private void linkCalc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the listing price conversion page in the default browser.
            string url = "https://seller.shopee.cn/portal/merchant/setting/listing-price-conversion";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
    }
}
