/*
 * A WinForms editor for one product record and its SKU, image and property lists. The constructor
 * fills the shop and category combo boxes. EditItem then copies the record into the controls,
 * looks up the exchange rate and target language for the site, and switches to view mode when
 * requested. The Shown handler builds the spec combos and the grids, and only after that attaches
 * the grid's CellValueChanged handler. The presenter and client fields are built lazily, and
 * IsLoadFirst is set to false by a timer thread that EditItem starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DorteZa;
using System.Threading;
using csExWB;
namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        #region 属性
        public IPDDItemPresenter Presenter { get; set; }
        public IOrderListPresenter OrderListPresenter;
        private ICommonPresenter _commonPresenter;
        /// <summary>
        /// Resolved through ObjectGetter on first read and cached afterwards; assigning the
        /// property replaces the cached instance.
        /// </summary>
        private ICommonPresenter CommonPresenter
        {
            get
            {
                if (_commonPresenter == null)
                {
                    _commonPresenter = ObjectGetter.GetPresenter<ICommonPresenter>();
                }

                return _commonPresenter;
            }

            set
            {
                _commonPresenter = value;
            }
        }
        /// <summary>
        /// The record most recently passed to EditItem; later code reads fields such as Warehouse
        /// from it.
        /// </summary>
        private Sp_pddItem _item;
        public bool ShopIsLocal { get; set; }
        public int ShopType { get; set; }
        private Sys_shop _Shop;
        private int num = 1000;
        /// <summary>
        /// EditItem resets all three flags to false each time it is called, so a second item starts
        /// with nothing marked as initialised.
        /// </summary>
        bool isInitProperty = false;
        bool isInitSellpro = false;
        bool isInitImg = false;
        /// <summary>
        /// 采购图片翻译
        /// </summary>
        private bool IsPurchasedImageTranslate = false;
        public string SiteNo { get; set; }
        public bool IsServiceRate = false;
        public decimal PostFee = 0;
        public int _discountRate = 0;
        /// <summary>
        /// Currency code that stands in for the site when EditItem receives an empty site number;
        /// it also selects which delivery-days tip is shown.
        /// </summary>
        private string TaiWan = "TWD";
        #endregion

        private List<string> _imgList = new List<string>();
        IList<Sp_property> _itemPropList = new List<Sp_property>();
        IList<Sp_sku> _itemSkuList = new List<Sp_sku>();
        IList<Sp_img> _itemImgList = new List<Sp_img>();
        private ChangePicSize _changePicSize = new ChangePicSize();
        ImageOperator imageUtil = new ImageOperator();
        public decimal Rate = 1;
        private TabPage tpg;
        #region SPC SDK
        ShopeeClient _spClient;
        /// <summary>
        /// Built on first use from the ConfigShopee server URL, app key, secret and shop id, then
        /// reused for every later call.
        /// </summary>
        private ShopeeClient SPClient { get { if (_spClient == null) { _spClient = new ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, ConfigShopee.Shopid); } return _spClient; } set { _spClient = value; } }
        bool InvalidAccess_token = false;
        GetAttributesResponse AttributesResponseCurrent = new GetAttributesResponse();
        GetCategoriesResponse ListGetCategories;
        GetLogisticsResponse ListGetLogistics;
        #endregion

        #region SPC统一 新版API
        private System.Threading.Thread ThreadGlobalOrder;
        /// <summary>
        /// 描述长度限制
        /// </summary>
        private int global_item_description_length_limit_Max_limit = 5000;
        /// <summary>
        /// 商品标题长度限制
        /// </summary>
        private int global_item_name_length_limit_Max_limit = 280;
        #endregion

        GoogleTranslate Tranlate = new GoogleTranslate();
        private Dictionary<string, string> _DicProp = new Dictionary<string, string>();
        /// <summary>
        /// 是否价格发生变化
        /// </summary>
        bool IsPriceChange = false;
        /// <summary>
        /// 是否新品
        /// </summary>
        public bool IsLoadFirst = true;

        List<string> listSpecName = new List<string>();
        List<string> listVariation2 = new List<string>();
        List<Sp_pddCategory> CategoryList3 = new List<Sp_pddCategory>();
        private int _TemplateCount = -1;
        private string DiscountPriceNameOld = "售价";
        private Dictionary<string, string> txbDic = new Dictionary<string, string>();
        /// <summary>
        /// InitShop runs here, so cmbShop already holds its items when EditItem tries to match the
        /// record's ShopId; tpg keeps tabPage4 so EditItem can remove that tab.
        /// </summary>
        public PDDItemView(IOrderListPresenter orderlistPresenter)
        {
            OrderListPresenter = orderlistPresenter;
            this.Icon = ToolServer.ToolBoxIcon;
            InitializeComponent();
            InitShop();
            tpg = tabPage4;
            _imgList = new List<string>();
            HotKey.cmbInit(cmbTemplate);
            HotKey.cmbInit(cmbSortFirst);
            HotKey.cmbInit(cmbSortSecond);
            HotKey.cmbInit(cmbSortThird);
            HotKey.cmbInit(cmbSortFourth);
            HotKey.cmbInit(cmbSortFive);
        }
        /// <summary>
        /// Loads the record into the form in a fixed order: lists and flags first, then combo
        /// selections, then flags and text fields, then the exchange rate and language. View mode
        /// is applied last.
        /// </summary>
        public void EditItem(Sp_pddItem item, IList<Sp_sku> skuList, IList<Sp_img> imgList, IList<Sp_property> propertyList, string siteNo, bool isView = false)
        {
            IsView = isView;
            // Only an empty string falls back to the TaiWan code; a null siteNo stays null.
            SiteNo = siteNo == "" ? TaiWan : siteNo;
            _item = item;
            _itemSkuList = skuList;
            _itemImgList = imgList;
            _itemPropList = propertyList;
            isInitProperty = false;
            isInitSellpro = false;
            isInitImg = false;
            // An empty PostFee shows "0" in the text box, but the decimal field is converted from
            // the raw value.
            if (string.IsNullOrEmpty(item.PostFee)) { txbPostFee.Text = "0"; } else { txbPostFee.Text = item.PostFee; }
            PostFee = DataConvert.ToDecimal(item.PostFee);
            // Items are matched by comparing the Value string with the record's id. When nothing
            // matches, the previous selection stays.
            foreach (Bean n in cmbShop.Items)
            { if (n.Value == DataConvert.ToString(item.ShopId)) { cmbShop.SelectedItem = n; break; } }
            foreach (Bean n in cmbTemplate.Items)
            { if (n.Value == DataConvert.ToString(item.templateid)) { cmbTemplate.SelectedItem = n; break; } }
            // Category names may carry a suffix after '|'. For "Phones | 123" the split gives two
            // parts and only "Phones" is compared. Names with no '|' or with several are compared
            // whole. The same rule is used for all five category levels.
            foreach (Bean n in cmbSortFirst.Items)
            {
                string[] s = n.Name.Split('|');
                if (s.Length == 2)
                {
                    if (s[0].Trim() == DataConvert.ToString(item.Category_name)) { cmbSortFirst.SelectedItem = n; break; }
                }
                else
                {
                    if (n.Name == DataConvert.ToString(item.Category_name)) { cmbSortFirst.SelectedItem = n; break; }
                }
            }
            foreach (Bean n in cmbSortSecond.Items)
            {
                string[] s = n.Name.Split('|');
                if (s.Length == 2)
                {
                    if (s[0].Trim() == DataConvert.ToString(item.Category_name2))
                    { cmbSortSecond.SelectedItem = n; break; }
                }
                else
                {
                    if (n.Name == DataConvert.ToString(item.Category_name2))
                    { cmbSortSecond.SelectedItem = n; break; }
                }
            }
            foreach (Bean n in cmbSortThird.Items)
            {
                string[] s = n.Name.Split('|');
                if (s.Length == 2)
                {
                    if (s[0].Trim() == DataConvert.ToString(item.Category_name3))
                    { cmbSortThird.SelectedItem = n; break; }
                }
                else
                {
                    if (n.Name == DataConvert.ToString(item.Category_name3))
                    { cmbSortThird.SelectedItem = n; break; }
                }
            }
            foreach (Bean n in cmbSortFourth.Items)
            {
                string[] s = n.Name.Split('|');
                if (s.Length == 2)
                {
                    if (s[0].Trim() == DataConvert.ToString(item.Category_name4))
                    { cmbSortFourth.SelectedItem = n; break; }
                }
                else
                {
                    if (n.Name == DataConvert.ToString(item.Category_name4))
                    { cmbSortFourth.SelectedItem = n; break; }
                }
            }
            foreach (Bean n in cmbSortFive.Items)
            {
                string[] s = n.Name.Split('|');
                if (s.Length == 2)
                {
                    if (s[0].Trim() == DataConvert.ToString(item.Category_name5))
                    { cmbSortFive.SelectedItem = n; break; }
                }
                else
                {
                    if (n.Name == DataConvert.ToString(item.Category_name5))
                    { cmbSortFive.SelectedItem = n; break; }
                }
            }
            // Any Goods_type other than "1" counts as import. The country list for the record's
            // shop is loaded before the country is matched by Name.
            if (item.Goods_type == "1") { rdbNormal.Checked = true; }
            else
            {
                rdbImport.Checked = true;
                initCountry(item.ShopId);
                foreach (Bean n in cmbCountry.Items) { if (n.Name == DataConvert.ToString(item.Country)) { cmbCountry.SelectedItem = n; break; } }
                txbGNC.Text = _item.Warehouse;
            }
            // A pre-sale record with no stored time gets the current time.
            if (item.Is_pre_sale == "1")
            {
                ckbis_pre_sale.Checked = true;
                if (string.IsNullOrEmpty(item.Pre_sale_time))
                {
                    dateTimePicker1.Value = DateTime.Now;
                }
                else
                {
                    dateTimePicker1.Value = GetDateTime(item.Pre_sale_time);
                }
            }
            else
            {
                ckbis_pre_sale.Checked = false;
            }
            if (item.Is_refundable == "1")
            {
                ckbis_refundable.Checked = true;
            }
            else
            {
                ckbis_refundable.Checked = false;
            }
            // The HD-thumb picture and its two labels are shown only when Customer_num is "1".
            if (item.Customer_num == "1")
            {
                picBoxHDThumb.Visible = true;
                lblHDThumbDesc.Visible = true;
                lblHDThumb.Visible = true;
            }
            else
            {
                picBoxHDThumb.Visible = false;
                lblHDThumbDesc.Visible = false;
                lblHDThumb.Visible = false;
            }
            txbMarketPrice.Text = DataConvert.ToString(item.Market_price);
            txbGoodName.Text = item.Goods_name;
            // For these source URLs, bare line feeds become CR-LF so the multi-line TextBox shows
            // the line breaks. Tag keeps the text as loaded.
            if(item.CatchUrl.Contains("xiapibuy.com") || item.CatchUrl.Contains("shopee."))
                txbDesc.Text = Regex.Replace(item.Goods_desc, @"\n", "\r\n");
            else txbDesc.Text = item.Goods_desc;
            txbDesc.Tag = txbDesc.Text;
            txbOutGoodsSn.Text = item.out_goods_sn;
            txbWeight.Text = item.weight;
            // When ShopType is below 2, any value other than "172800" selects rdb24H and shows
            // that value in txtDays. The tip text depends on whether SiteNo is the TaiWan code. If
            // the value equals "172800", the radio buttons are left unchanged.
            if (ShopType < 2)
            {
                if (item.Shipment_limit_second != "172800")
                {
                    rdb24H.Checked = true;
                    txtDays.Text = item.Shipment_limit_second;
                    if (SiteNo == TaiWan)
                    {
                        txtDaysTip.Text = "(5-10天)";
                    }
                    else
                    {
                        txtDaysTip.Text = "(7-30天)";
                    }
                }
            }
            else
            {
                // For the other shop types, "3" is also excluded. The tip is fixed and is made
                // visible.
                if (item.Shipment_limit_second != "172800" && item.Shipment_limit_second != "3")
                {
                    rdb24H.Checked = true;
                    txtDays.Text = item.Shipment_limit_second;
                    txtDaysTip.Text = "(5-10天)";
                    txtDaysTip.Visible = true;
                }
            }
            ckbIsFolt.Checked = DataConvert.ToBoolean(item.Is_folt);
            ckbSecondHand.Checked = DataConvert.ToBoolean(item.SecondHand);
            txbPackageLength.Text = item.packageLength;
            txbPackageWidth.Text = item.packageWidth;
            txbPackageHeight.Text = item.packageHeight;
            // The check stops Remove from being called on a tab that an earlier EditItem call
            // already took out.
            if (tabControl1.TabPages.Contains(tpg)) { tabControl1.TabPages.Remove(tpg); }
            // If the first lookup returns 1, the same request is made once more. The second result
            // is used even if it is also 1.
            Rate = APIRequest.GetRate(SiteNo, 0);
            if (Rate == 1)
            {
                Rate = APIRequest.GetRate(SiteNo, 0);
            }
            // The rate is formatted with up to four decimals: 4.35 shows as "4.35" and 4.123456 as
            // "4.1235".
            lblCurrency.Text = "当天人民币兑换" + APIRequest.DictionCountry(SiteNo) + "(币种)汇率: " + Rate.ToString("0.####");
            ToLanguage = APIRequest.DictionToLanguage(SiteNo);
            // Reads the saved user setting for traditional-to-simplified conversion. An empty
            // value is passed to DataConvert.ToBoolean.
            ToSimplified = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbToSimplified", "ckbToSimplified", ""));
            // View mode hides the OK button, the spec buttons and panel5, and moves the translate
            // button 81 pixels to the right before showing it. Any exception here is swallowed, so
            // the form still opens.
            if (IsView)
            {
                try
                {
                    btnOk.Visible = false; panel5.Visible = false;
                    btnAddSpec1.Visible = false; btnAddSpec2.Visible = false; btnLineBreak.Visible = false; btnTranslate.Location = new Point(btnTranslate.Location.X + 81, btnTranslate.Location.Y); btnTranslate.Visible = true;
                    InitTranlate();
                }
                catch (Exception)
                {
                }
            }
            // The thread runs without being joined. After 3333 ms it sets IsLoadFirst to false,
            // whatever the form is doing by then. Each EditItem call starts another such thread.
            new Thread(delegate () { Thread.Sleep(3333); IsLoadFirst = false; }).Start();
        }
        public string ToLanguage { get; set; }
        public bool ToSimplified { get; set; }
        public bool IsView { get; set; }

        /// <summary>
        /// Any grid cell changes made inside InitSpecCmb or InitDGV happen before the subscription
        /// at the end, so they reach no handler added here.
        /// </summary>
        private void PDDItemView_Shown(object sender, EventArgs e)
        {
            InitSpecCmb();
            InitDGV();
            // The preview image is sized to 400 by 400 and starts hidden.
            product_img.Size = new Size(400, 400);
            product_img.Visible = false;
            dgvSellPro.CellValueChanged += dgvSellPro_CellValueChanged;
        }
    }
}
