/*
 * Hosts the product list that the toolbar and hotkey handlers act on. On load it reads per-user
 * settings for the page size, a price value and a picture-loading option, sizes the grid's row
 * headers to match, and may widen the process-wide TLS protocol list. The common presenter and the
 * Shopee client are created lazily on first use, while OrderListPresenter must be assigned from
 * outside. The state and shop combo boxes are rebuilt with their selection handlers detached, and
 * entering the control rebuilds the shop list once whenever a stored flag says the shop list
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DorteZa;
using Newtonsoft.Json;
using Shopee.ZhuliItem.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using System.Net.NetworkInformation;
using System.Net;

namespace Shopee.ZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        /// <summary>
        /// Set back to true each time the state or shop combo box is rebuilt.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Paging starts at page one of one before any search has run.
        /// </summary>
        private int _currPage = 1;
        private int _countPage = 1;
        /// <summary>
        /// Window title that the hotkey handler passes to CommonPresenter.IsActive and Activate, so
        /// a hotkey acts only when a window with this title is in front; changing the text changes
        /// which window that check looks for.
        /// </summary>
        private string Caption = "虾皮上货助理1.00.";
        /// <summary>
        /// Title checked with CommonPresenter.IsExist, so a clipboard catch is not started while a
        /// window with this title is open.
        /// </summary>
        private string CaptionCatch = "批量抓取商品";

        //注册快捷键的
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// WndProc declares local constants with the same names and values, which hide these fields
        /// inside it.
        /// </summary>
        private const int WM_CREATE = 0x0001;
        private const int WM_DESTROY = 0x0002;
        private const int Space = 0x3572;
        private Dictionary<int, IList<Sp_pddItem>> _dicSpPddItem;
        /// <summary>
        /// InitFrozenColumn runs after InitializeComponent, so the grid created there already
        /// exists when it is called.
        /// </summary>
        public OrderListView()
        {
            InitializeComponent();
            //设置列冻结
            InitFrozenColumn();
        }
        /// <summary>
        /// Counters start at zero; _pageSize is replaced on load by the configured page size.
        /// </summary>
        private int _pageCount = 0;
        private int _orderCount = 0;
        private int _totalCount = 0;
        private int _pageNum = 0;
        private int _pageSize = 0;

        //市场价格的公式
        private decimal MarketPrice;
        private string GlobalErrorMsg;
        private string GlobalErrorShop;
        private bool isAsync;
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderListView_Load(object sender, EventArgs e)
        {
            //初始化分页控件和查询条件
            this.InitPage(true);
            // The state combo and the search box are prepared by HotKey helpers; the search box
            // gets a hint asking for a product code or a title in simplified, traditional or
            // foreign text.
            HotKey.cmbInit(this.cmbState);
            HotKey.txtInit(this.txtSearchCondition, "请输入商品编码或商品标题(简/繁/外语都可)");

            //误差修复值
            MarketPrice = DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", ""));

            //每页显示多少条
            _pageSize = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", ""));

            //字体加大之后，行宽也加宽
            if (_pageSize > 999)
            {
                // Example: a configured page size of 1000 gives a row header width of 66, and a
                // page size of 999 or less gives 60.
                this.dgvOrderList.RowHeadersWidth = 66;
            }
            else
            {
                this.dgvOrderList.RowHeadersWidth = 60;
            }
            this.dgvOrderList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The picture-loading option is stored under PddCatch as text and converted with
            // DataConvert.ToBoolean.
            bool isLoadError = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbLoadPicError", "ckbLoadPicError", ""));

            // When the option is off, ServicePointManager.SecurityProtocol is set for the whole
            // process, so every later HTTPS request made through the .NET web stack may use SSL3
            // up to TLS 1.2; when it is on, the current setting is left unchanged.
            if (!isLoadError)
            {
                //https
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
        }

        /// <summary>
        /// Checks only active TCP listeners on this machine, so outgoing connections and UDP ports
        /// never count as in use. The loop stops at the first listener with a matching port and
        /// returns true, and returns false when none matches.
        /// </summary>
        public static bool PortInUse(int port)
        {

            bool inUse = false;

            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = ipProperties.GetActiveTcpListeners();
            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            return inUse;
        }

        private ICommonPresenter _commonPresenter = null;

        private DorteZa.ShopeeClient _spClient = null;

        /// <summary>
        /// ObjectGetter creates the presenter on first read; setting null makes the next read
        /// create a new one, and setting a value replaces the cached one.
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
            set { _commonPresenter = value; }
        }

        /// <summary>
        /// Not created lazily: it must be assigned before any toolbar action runs, because the
        /// handlers call it directly and CopyTBShopView receives this same instance.
        /// </summary>
        public IOrderListPresenter OrderListPresenter { get; set; }

        /// <summary>
        /// Built once from the ConfigShopee server URL, key, secret and shop id on first read;
        /// changed settings have no effect on the cached client until the setter clears or replaces
        /// it.
        /// </summary>
        private ShopeeClient SPClient
        {
            get
            {
                if (_spClient == null)
                {
                    _spClient = new ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, ConfigShopee.Shopid);
                }
                return _spClient;
            }
            set { _spClient = value; }
        }

        /// <summary>
        /// 作为进来之后的判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderListView_Enter(object sender, EventArgs e)
        {
            //网店改变    切换回来    之后再处理
            bool ischage = Renrafen.CommonUtil.DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("AppConfig", "shoplist", "shoplistischange", ""));
            // The flag is written back as "false" right after the shop list is rebuilt, so one
            // change in settings causes only one rebuild, even if the user enters the control many
            // times.
            if (ischage)
            {
                this.InitialShop();
                ToolServer.ConfigData.SetUserConfig("AppConfig", "shoplist", "shoplistischange", "false");
            }
        }

        /// <summary>
        /// On every paint the first panel is given all but 250 pixels. Example: a height of 700
        /// sets the splitter distance to 450; with a height of 300 and a Panel1MinSize of 100 the
        /// distance would be 50, so the splitter is left where it is.
        /// </summary>
        private void splitContainerForAll_Paint(object sender, PaintEventArgs e)
        {
            int distance = this.splitContainerForAll.Height - 250;
            if (distance >= this.splitContainerForAll.Panel1MinSize)
            {
                this.splitContainerForAll.SplitterDistance = distance;
            }
        }

        /// <summary>
        /// 商品种类
        /// </summary>
        public void InitialProductType()
        {

        }

        /// <summary>
        /// 是否为预售商品
        /// </summary>
        public void InitialPreSale()
        {

        }

        /// <summary>
        /// 发货时间
        /// </summary>
        public void InitialSendTime()
        {

        }

        /// <summary>
        /// 是否需要退换货
        /// </summary>
        public void InitialIsRefund()
        {

        }

        /// <summary>
        /// 初始化商品状态
        /// </summary>
        public void InitialState()
        {
            // The handler is detached first so that rebinding DataSource does not fire
            // cmbState_SelectedIndexChanged. DataSource is cleared before DisplayMember and
            // ValueMember are set, and the "0" (not submitted) entry is added first, so it is the
            // selection right after binding; the copy-shop action also selects "0" again.
            this.isFirst = true;
            cmbState.SelectedIndexChanged -= cmbState_SelectedIndexChanged;
            IList<Bean> listState = new List<Bean>();
            var bean1 = new Bean();
            bean1.Name = "已提交";
            bean1.Value = "1";

            var bean2 = new Bean();
            bean2.Name = "未提交";
            bean2.Value = "0";

            listState.Add(bean2);
            listState.Add(bean1);
            cmbState.DataSource = null;
            cmbState.DisplayMember = "Name";
            cmbState.ValueMember = "Value";
            cmbState.DataSource = listState;
            cmbState.SelectedIndexChanged += cmbState_SelectedIndexChanged;
        }

        /// <summary>
        /// 加载网店信息
        /// </summary>
        public void InitialShop()
        {
            // Only shops returned by GetShopsBySys for the listed system id are shown, after a
            // leading "all shops" entry whose value is "0". Each label is the shop name padded by
            // StrCompletionSpace to 16, then " - ", then "全球 - " for a default shop, then the
            // country looked up from the shop's site number; for example, a default shop "abc"
            // gives "abc" padded, then " - 全球 - " and the country. The DropDown style with
            // SuggestAppend lets the user type to find a shop in the list, and the handler is
            // detached during rebinding as in InitialState.
            this.isFirst = true;
            int[] sysIds = new int[] { 26 };
            var listShop = ToolServer.ShopData.GetShopsBySys(sysIds);
            cmbshop.SelectedIndexChanged -= cmbshop_SelectedIndexChanged;
            IList<Bean> listBean = new List<Bean>();
            var bean = new Bean();
            bean.Name = "全部网店";
            bean.Value = "0";
            listBean.Add(bean);
            foreach (Sys_shop shop in listShop)
            {
                var shopSiteNo = APIRequest.GetShopSiteNo(shop);
                string country = APIRequest.DictionCountry(shopSiteNo);
                var beanShop = new Bean();
                beanShop.Value = DataConvert.ToString(shop.Id);
                string isAllAdd = "";
                if (shop.Isdefault)
                {
                    isAllAdd = "全球 - ";
                }
                beanShop.Name = (GoogleTranslate.StrCompletionSpace(shop.Name, 16) + " - " + isAllAdd + country);
                listBean.Add(beanShop);
            }
            cmbshop.DataSource = null;
            cmbshop.DisplayMember = "Name";
            cmbshop.ValueMember = "Value";
            cmbshop.DataSource = listBean;
            cmbshop.DropDownStyle = ComboBoxStyle.DropDown;//下拉框的属性的问题
            cmbshop.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbshop.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbshop.SelectedIndexChanged += cmbshop_SelectedIndexChanged;
        }

        /// <summary>
        /// Designer-created container; Dispose releases it only when disposing is true and it is
        /// not null.
        /// </summary>
        private IContainer components;
        private BarAndDockingController barAndDockingController1;
        private SplitContainer splitContainerForAll;
        private SimpleButton btnSave;
        private ContextMenuStrip contextMenuOrder;
        private ToolStripMenuItem tsPruIn;
        private ToolStripMenuItem tsPurOut;
        private ToolStripMenuItem tsSOut;
        private ToolStripMenuItem tsSIn;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem tsNewDownloadTask1;
        private ToolStripMenuItem tsNewUploadTask1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem tsStockSearch;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tsPurchaseIn;
        private ToolStripMenuItem tsPurchaseOut;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsSaleOut;
        private ToolStripMenuItem tsSaleIn;
        private ToolStripMenuItem tsbLogisticsTmp;
        private ToolStripMenuItem tsmStockDeliveryTmpSet;
        private ToolStripMenuItem tsbStocksSetting;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem tsbSysSetting;
        private Panel panelSearch;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel3;
        private XtraTabControl TabControl;
        private XtraTabPage tabBaseInfo;
        /// <summary>
        /// The one public control. Toolbar actions read the selected rows of this grid, taking the
        /// id from the colProductId cell and the Sp_pddItem from the row Tag; rows whose Tag is not
        /// an Sp_pddItem are left out of the exports.
        /// </summary>
        public RenrafenDataGridViewWithCheckBox dgvOrderList;
        private ContextMenuStrip contextMenuOrderProduct;
        private ToolStripMenuItem tsCopyProductName;
        /// <summary>
        /// Hotkey id 100 (Ctrl+Alt+Shift+C) calls this item's click handler.
        /// </summary>
        private ToolStripMenuItem tsCopyCatchUrl;
        private ToolStrip tsMain;
        private ToolStripButton tsbCatch;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbDelItem;
        private ToolStripSeparator toolStripSeparator5;
        private TextEdit txtSearchCondition;
        private ComboBox cmbState;
        private ComboBox cmbshop;
        private SimpleButton btnSearch;
        private XtraTabPage 图片信息;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox comboBox1;
        private SimpleButton simpleButton1;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel2;
        private LabelControl labelControl10;
        private TextEdit txtProductTitle;
        private LabelControl labelControl11;
        private TextEdit txtProductPrice;
        private LabelControl labelControl12;
        private TextEdit txtProductCategory;
        private LabelControl labelControl13;
        private TextEdit txtBuyerNums;
        private PictureBox pictureBoxImg;
        private LabelControl labelControl16;
        private TextBox txbDesc;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox comboBox2;
        private SimpleButton simpleButton2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit txtSinglePrice;
        private TextEdit txtTeamPrice;
        private FlowLayoutPanel flpPic;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBox1;
        private TextBox txtFirstSpec;
        private TextBox txtSecondSpec;
        private ToolStripButton tsbCatchAli;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private ToolStripDropDownButton tsdBatchEdit;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsBatchEditGoodsName;
        private ToolStripMenuItem tsBatchEditGoodsPrice;
        private TextEdit txtPage;
        private SimpleButton btnNext;
        private SimpleButton btnturn;
        private SimpleButton btnPrev;
        private LabelControl lblPageMessage;
        private ToolStripMenuItem tsBatchEditGoodsCat;
        private SimpleButton btnResetPageSize;
        private ToolStripMenuItem tsBatchEditTemplate;
        private ToolStripDropDownButton tsManageCastTemplate_Click;
        private ToolStripMenuItem tsManageCastTemplate;
        private ToolStripMenuItem tsCatchSet;
        private ToolStripMenuItem tsBatchEditDesc;
        private LinkLabel linkLabel1;
        private ToolStripMenuItem tsBatchEditFabric;
        private ToolStripMenuItem tsClearPic;
        private ToolStripMenuItem tsBatchEditFoodInfo;
        private ToolStripMenuItem tsUploadSet;
        private ToolStripMenuItem tsBatchEditPreSaleInfo;
        private ToolStripMenuItem tsDelCommitItem;
        private ToolStripMenuItem tsBatchEditGoodsType;
        private ToolStripMenuItem tsBatchEditSkuNums;
        private ToolStripDropDownButton tsdUploadBtn;
        private ToolStripMenuItem tsUpload;
        private ToolStripMenuItem tsUploadAndCommit;
        private ToolStripMenuItem tsCommit;
        private ToolStripMenuItem TsRenewUpload;
        private ToolStripMenuItem txExportUrl;
        private ToolStripMenuItem tsAddEmptyItem;
        private ToolStripDropDownButton btnCatchVVIC;
        private ToolStripMenuItem 抓取VVICToolStripMenuItem;
        private ToolStripMenuItem tsbCatchJD;
        private ToolStripMenuItem 假一赔十ToolStripMenuItem;
        private ToolStripMenuItem tsIsFolt;
        private ToolStripMenuItem tsNotIsFolt;
        private ToolStripMenuItem 七天无理由退货ToolStripMenuItem;
        private ToolStripMenuItem tsIsRefundable;
        private ToolStripMenuItem tsIsNotRefundable;
        private ToolStripDropDownButton tsbExportPic;
        private ToolStripMenuItem 商品图片ToolStripMenuItem;
        private ToolStripMenuItem 商品原链接ToolStripMenuItem;
        private ToolStripMenuItem tsSetContrabandWrods;
        private ToolStripMenuItem tsUploadSetBtn;
        private ToolStripMenuItem tsSetContrabandWrodsBtn;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsUploadMoreShop;
        private LabelControl labelControl7;
        private TextEdit txtPostFee;
        private ToolStripMenuItem tsCopyShopeeUrl;
        private ToolStripMenuItem tsOpenShopeeUrl;
        private ToolStripMenuItem tsCopyNameChiness;
        private ToolStripMenuItem tsCopyNameForeign;
        private ToolStripMenuItem tsCopyGoodsSn;
        private ToolStripMenuItem tsCopyErrorMsg;
        private ToolStripMenuItem tsPictureMark;
        private ToolStripMenuItem tsOpenFilePath;
        private ToolStripButton tsbCatchAliExpress;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsBatchGoodsFission;
        private ToolStripMenuItem tsbCatchZWD17;
        private ToolStripMenuItem tsEditShopeeUrl;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsbCatchPDD;
        /// <summary>
        /// The clipboard hotkey tests for wholesale links before plain PDD links, so these two menu
        /// items must keep separate handlers.
        /// </summary>
        private ToolStripMenuItem tsbCatchPDDPifa;
        private ToolStripMenuItem tsBatchGoodsDiscount;
        private ToolStripMenuItem tsBatchSiteLink;
        private ToolStripMenuItem tsbCatchShopee;
        private ToolStripMenuItem tsBatchFixedPrice;
        private ToolStripMenuItem tsGoodsCopy;
        private ToolStripMenuItem tsBatchGoodsWatermark;
        private ToolStripMenuItem tsBatchGoodsPictureTranslate;
        private ToolStripMenuItem tsCatchTaobaoServer;
        private ToolStripMenuItem tsTranslateSet;
        private ToolStripMenuItem tsBatchEditGoodsSpec;
        /// <summary>
        /// Clearing the 1688 account overwrites the stored aliUser setting with an empty value.
        /// </summary>
        private ToolStripMenuItem tsClear1688Account;
        private ToolStripMenuItem tsBatchGoodsExport;
        private ToolStripMenuItem tsBatchEditPackage;
        private ToolStripMenuItem tsBatchEditSizeChart;
        private ToolStripMenuItem tsbCatchAliExpress2;
        private ToolStripMenuItem tsBatchEditProperty;
        private ToolStripMenuItem tsGoodsCopyGlobal;
        private ToolStripMenuItem tsbCatchPDDPlug;
        /// <summary>
        /// Clearing the Taobao account deletes the login cookie file and the slider cookie file
        /// from the application directory, skipping any file that is already gone.
        /// </summary>
        private ToolStripMenuItem tsClearTaoBaoAccount;
    }
}
