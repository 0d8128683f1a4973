/*
 * A modal dialog that applies one shop's shipping template, freight-payer flag and optionally a
 * package weight to a batch of items. showView stores the items and fills the shop list. Choosing
 * a shop sets ShopType and reloads that shop's templates through the presenter, and the refresh
 * button does the same with isDel set to 1. On OK, each item of the selected shop is updated from
 * the controls, and every item in the batch is passed to Presenter.SaveItem before the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.Common;
using Newtonsoft.Json.Linq;
using DorteZa;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    public partial class BatchEditCastTemplateView : Form
    {
        IList<Sp_pddItem> _itemList = null;
        /// <summary>
        /// 商品对应的物流参数
        /// </summary>
        private DorteZa.GetLogisticsResponse ListGetLogistics;
        private int _TableCount = 0;

        /// <summary>
        /// Holds the result of the latest Presenter.RefreshTemplate call. It starts at -1 before
        /// any shop has been loaded.
        /// </summary>
        private int _TemplateCount = -1;

        public BatchEditCastTemplateView()
        {
            Icon = (Icon)Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
            InitializeComponent();
        }

        public IOrderListPresenter Presenter { get; set; }
        public int ShopType { get; set; }
        /// <summary>
        /// The list must be stored before ShowDialog, because ShowDialog blocks until the dialog
        /// closes and btnOk_Click reads _itemList while it is open.
        /// </summary>
        public void showView(IList<Sp_pddItem> itemList)
        {
            HotKey.cmbInit(cmbShop);
            HotKey.cmbInit(cmbTemplate);
            _itemList = itemList;
            InitCmbShop();

            ShowDialog();
        }

        /// <summary>
        /// 初始化CMB店铺
        /// </summary>
        private void InitCmbShop()
        {
            // Entries are the placeholder "未选择" with value "0", then one per shop, valued by shop
            // Id and labelled "<country> - <shop name>". Binding the list can raise
            // SelectedIndexChanged for the placeholder, and that handler does not load templates
            // for value "0".
            var shoplist = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });
            IList<Bean> source = new List<Bean>();
            Bean bean = new Bean();
            bean.Value = "0";
            bean.Name = "未选择";
            source.Add(bean);
            foreach (var item in shoplist)
            {
                string strTitle = APIRequest.DictionCountry(APIRequest.GetShopSiteNo(item));
                Bean b = new Bean();
                b.Value = DataConvert.ToString(item.Id);
                b.Name = strTitle + " - " + item.Name;
                source.Add(b);
            }

            cmbShop.DataSource = source;
            cmbShop.DisplayMember = "Name";
            cmbShop.ValueMember = "Value";

        }


        /// <summary>
        /// Created lazily on first read from the ConfigShopee settings and reused after that. The
        /// setter replaces the cached client.
        /// </summary>
        private DorteZa.ShopeeClient _spClient;
        /// <summary>
        /// shp客户端
        /// </summary>
        private DorteZa.ShopeeClient SPClient
        {
            get
            {
                if (_spClient == null)
                    _spClient = new DorteZa.ShopeeClient(Common.ConfigShopee.ServerUrl, Common.ConfigShopee.AppKey, Common.ConfigShopee.AppSecret, Common.ConfigShopee.Shopid);
                return _spClient;
            }
            set
            {
                _spClient = value;
            }
        }

        /// <summary>
        /// 初始化CMB物流模板
        /// </summary>
        private void InitCmbTemplate(Sys_shop shop, int isDel = 0)
        {
            // Clearing first means that a failed or empty refresh leaves no stale templates from
            // the previously selected shop. Only ShopType 2 takes the V2 path, and any other value
            // uses V1.
            cmbTemplate.DataSource = null;
            if (ShopType == 2)
                InitCmbTemplateV2(shop, isDel);
            else
                InitCmbTemplateV1(shop, isDel);
        }

        /// <summary>
        /// 初始化CMB物流模板
        /// </summary>
        private void InitCmbTemplateV1(Sys_shop shop, int isDel = 0)
        {

            IList<Pdd_template> ItemListAll = new List<Pdd_template>();
            // RefreshTemplate stores and counts under the shop's own type, whatever is passed.
            _TemplateCount = Presenter.RefreshTemplate(shop, isDel, 0);

            // -2, -1 and 0 are distinct outcomes of the refresh (authorization failed, no
            // logistics data, none set up); each shows its own message and leaves the template
            // list empty.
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

            ItemListAll = Presenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), ShopType);
            SetCmbTemplate(ItemListAll);
        }


        /// <summary>
        /// 初始化CMB物流模板 新版
        /// </summary>
        private void InitCmbTemplateV2(Sys_shop shop, int isDel = 0)
        {

            IList<Pdd_template> ItemListAll = new List<Pdd_template>();
            // Unlike V1, this passes the current ShopType to the refresh. Apart from that and the
            // -2 message, the flow matches V1.
            _TemplateCount = Presenter.RefreshTemplate(shop, isDel, ShopType);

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

            ItemListAll = Presenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), ShopType);
            SetCmbTemplate(ItemListAll);
        }


        private void SetCmbTemplate(IList<Pdd_template> ItemListAll)
        {
            // On a null or empty list the combo keeps its current items, which InitCmbTemplate has
            // already cleared.
            if (ItemListAll != null && ItemListAll.Count >0)
            {
                // Example: templates (11,"A") and (12,"B") give "选择全部"/"0", then A/"11" and
                // B/"12". Picking "选择全部" therefore stores templateid 0 on the items.
                IList<Bean> source = new List<Bean>();
                Bean bean = new Bean();
                bean.Value = "0";
                bean.Name = "选择全部";
                source.Add(bean);
                foreach (var item in ItemListAll)
                {
                    Bean b = new Bean();
                    b.Value = DataConvert.ToString(item.Templateid);
                    b.Name = item.Templatename;
                    source.Add(b);
                }

                cmbTemplate.DataSource = source;
                cmbTemplate.DisplayMember = "Name";
                cmbTemplate.ValueMember = "Value";
            }
        }

        private void btnAddnewTemplate_Click(object sender, EventArgs e)
        {
            // The shop is looked up again from the current selection, and ShopType is recomputed
            // before InitCmbTemplate because that value chooses between V1 and V2.
            var bean = cmbShop.SelectedItem as Bean;
            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(bean.Value));
            if (shop == null)
            {
                return;
            }
            ShopType = APIRequest.GetShopType(shop);
            InitCmbTemplate(shop,1);
        }


        private void btnOk_Click(object sender, EventArgs e)
        {

            if (_itemList != null)
            {
                foreach (var item in _itemList)
                {
                    // Only items whose ShopId equals the selected shop value get the new settings.
                    // Example: with items from shops 5 and 7 and shop 5 selected, the shop-5 item
                    // is changed and the shop-7 item is saved unchanged.
                    if(item.ShopId == DataConvert.ToInt(cmbShop.SelectedValue))
                    {
                        
                        // If no template is selected, templateid keeps its old value. Is_folt is
                        // set from the checkbox whether or not the combo is enabled.
                        var bean = cmbTemplate.SelectedItem as Bean;
                        if (bean != null)
                            item.templateid = DataConvert.ToInt(bean.Value);
                        item.Is_folt = DataConvert.ToString(ckbIsFolt.Checked);
                        
                        if (ckbis_refundable.Checked)
                        {
                            item.Is_refundable = "1";
                        }
                        else
                        {
                            item.Is_refundable = "0";
                        }
                    }

                    // Weight is applied only while the weight panel is shown and the text box is
                    // non-empty, so an empty box leaves the stored weight as it was. The text is
                    // parsed to a decimal and then stored back as a string.
                    if (panelWeight.Visible && item.ShopId == DataConvert.ToInt(cmbShop.SelectedValue))
                    {
                        if (!string.IsNullOrEmpty(txbWeight.Text))
                        {
                            item.weight = DataConvert.ToString(DataConvert.ToDecimal(txbWeight.Text));
                        }
                    }

                    // SaveItem runs for every item in the batch, including those from other shops.
                    Presenter.SaveItem(item);
                }
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            var bean = cmbShop.SelectedItem as Bean;
            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(bean.Value));
            if (shop == null)
            {
                return;
            }
            // ShopType is updated even for the placeholder entry. Templates are loaded only for a
            // real shop value, with isDel 0, while the refresh button passes 1.
            ShopType = APIRequest.GetShopType(shop);
            if (bean != null && bean.Value != "0")
                InitCmbTemplate(shop,0);
        }

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var bean = cmbTemplate.SelectedItem as Bean;
            if (bean != null)
            {
                // The weight panel is shown only when the selected template exists and its Type is
                // 1. In every other case it is hidden, which also stops btnOk_Click from applying
                // a weight.
                Pdd_template pdd_Template = Presenter.GetTemplateByTemplateId(DataConvert.ToString(bean.Value));
                if (pdd_Template != null)
                {
                    if (pdd_Template.Type == 1)
                    {
                        panelWeight.Visible = true;
                    }
                    else
                    {
                        panelWeight.Visible = false;
                    }
                }
                else
                {
                    panelWeight.Visible = false;
                }
            }
            
        }

        private void ckbIsFolt_CheckedChanged(object sender, EventArgs e)
        {
            // While checked, the template combo is disabled, but btnOk_Click still reads its
            // current selection.
            if (ckbIsFolt.Checked)
            {
                cmbTemplate.Enabled = false;
            }
            else
            {
                cmbTemplate.Enabled = true;
            }
        }
    }
}
