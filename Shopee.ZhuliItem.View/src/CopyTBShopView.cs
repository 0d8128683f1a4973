/*
 * Lets the user pick a source shop and a target shop, load the source shop's items into a checkbox
 * grid, give each item a category and confirm shared listing settings. Choosing the target shop
 * drives the freight templates, the country list for imported goods and four cascading category
 * lists, where each rebinding raises the next level's load. Each grid row keeps its own
 * PDDCommonProperty in Tag, set by btnGetItem_Click or btnBatchEditCat_Click. On OK the inputs are
 * validated, several choices are saved in the PDDZHULICatch user config, and
 * DicItemonlinekeyAndCommon is filled by item id before the form closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;

using PDDZHULISDK.Request;
using PDDZHULISDK.Response;
using PDDZHULISDK;

using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renrafen.ToolBox;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 复制淘宝店铺
    /// </summary>
    public partial class CopyTBShopView : Form
    { 
        /// <summary>
        /// 获取或设置选中的店铺Id
        /// </summary>
        public string FromShopId { get; set; }

        /// <summary>
        /// 获取或设置拼多多货源
        /// </summary>
        public Dictionary<string, PDDCommonProperty> DicItemonlinekeyAndCommon { get; set; }

        /// <summary>
        /// Settings shared by all selected items, rebuilt on every OK click. Its fields are copied
        /// into each row's own PDDCommonProperty, so after OK the per-item values live in
        /// DicItemonlinekeyAndCommon, not here.
        /// </summary>
        public PDDCommonProperty CommonProperty { get; set; }

        /// <summary>
        /// Used for template refresh and lookup and for loading the source shop's items. Nothing in
        /// this class assigns it, so it must be set before the target-shop list is bound or those
        /// buttons are used.
        /// </summary>
        public IOrderListPresenter _presenter;

        /// <summary>
        /// Builds the controls, the grid columns and the price-operator lists with their saved
        /// values. The shop lists are not filled here, so InitShop has to be called before the form
        /// is useful.
        /// </summary>
        public CopyTBShopView()
        {
            Icon = (Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
            // Columns must exist before any row is added, because btnGetItem_Click, btnOk_Click
            // and btnBatchEditCat_Click look cells up by column name.
            InitFrozenColumn();
            Initsign();
        }
        /// <summary>
        /// 初始化店铺
        /// </summary>
        public void InitShop()
        {
            // Clearing FromShopId here means it only holds a shop again after btnGetItem_Click or
            // btnOk_Click reads the source combo.
            FromShopId = "";
            // The source and target lists come from two separate GetShopsBySys queries, so a shop
            // appears in whichever list its query returns it for.
            IList<Sys_shop> list = ToolServer.ShopData.GetShopsBySys(new int[] { 1 });
            IList<Sys_shop> listTo = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });
            // Only the source list starts with the 未选择 placeholder whose Value is "0"; every
            // handler reading cmbShop treats "0" as no shop chosen. The target list has no
            // placeholder, so its first shop becomes selected as soon as it is bound.
            IList<Bean> bList = new List<Bean>();
            IList<Bean> bList2 = new List<Bean>();
            Bean b = new Bean();
            b.Value = "0";
            b.Name = "未选择";
            bList.Add(b);
            foreach (Sys_shop shop in list)
            {
                Bean cc = new Bean();
                cc.Value = DataConvert.ToString(shop.Id);
                cc.Name = shop.Name;
                bList.Add(cc);
            }
            foreach (Sys_shop shop in listTo)
            {
                Bean aa = new Bean();
                aa.Value = DataConvert.ToString(shop.Id);
                aa.Name = shop.Name;
                bList2.Add(aa);
            }
            cmbShop.DataSource = bList; ;
            cmbShop.DisplayMember = "Name";
            cmbShop.ValueMember = "Value";

            // Assigning DataSource to a non-empty list selects its first entry, which can raise
            // SelectedIndexChanged and run cmbShopTo_SelectedIndexChanged for that shop, loading
            // its categories and templates; _presenter must already be set at this point.
            cmbShopTo.DataSource = bList2; ;
            cmbShopTo.DisplayMember = "Name";
            cmbShopTo.ValueMember = "Value";
        }
         
        /// <summary>
        /// Checks run in a fixed order and the first failure shows a message and returns, leaving
        /// the dialog open. Config values written before a failing check stay written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // This first object only carries the source shop id through the check below; it is
            // replaced on the next step, so shopId ends up holding the target shop.
            CommonProperty = new PDDCommonProperty();
            Bean bf = cmbShop.SelectedItem as Bean;
            CommonProperty.shopId = DataConvert.ToInt(bf.Value);
            FromShopId = (bf.Value);
            if (string.IsNullOrEmpty(FromShopId) || FromShopId == "0")
            {
                XtraMessageBox.Show("未选择店铺");
                return;
            }
            CommonProperty = new PDDCommonProperty();
            CommonProperty.goods_type = "1";
            Bean b = cmbShopTo.SelectedItem as Bean;

            CommonProperty.shopId = b == null ? 0 : DataConvert.ToInt(b.Value);
            // The target list has no placeholder, so 0 here comes from an empty target list or
            // from a shop Id that converts to 0.
            if (CommonProperty.shopId == 0)
            {
                XtraMessageBox.Show("未选择店铺");
                return;
            }
            // Saves the target shop under PDDZHULIshop before the template and price checks; the
            // same key is written again after them.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIshop", (b.Value));

            // InitCmbTemplate puts 未选择 (Value "0") first, so a null item means the list was never
            // bound and a 0 id means the placeholder is still selected. Both stop the
            // confirmation.
            Bean bTemplateid = cmbTemplate.SelectedItem as Bean;
            if (bTemplateid == null)
            {
                XtraMessageBox.Show("未选择运费模板！");
                return;
            }
            CommonProperty.templateid = DataConvert.ToInt(bTemplateid.Value);

            if (CommonProperty.templateid == 0)
            {
                XtraMessageBox.Show("未选择运费模板！");
                return;
            }
            // ckbUseTemplate and TemplateId are stored only once a non-zero template has passed
            // both checks.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "ckbUseTemplate", "true");
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "TemplateId", DataConvert.ToString(CommonProperty.templateid));

            CommonProperty.goods_type = "1";
            // Each price rule is an operator from Initsign plus an operand text box; "/" with an
            // operand that converts to 0 is refused for all three prices.
            if (DataConvert.ToString(cmbTeam.SelectedValue) == "/" && DataConvert.ToDecimal(txbTeam.Text) == 0)
            {
                XtraMessageBox.Show("团购价格设置不可除以0");
                return;
            }

            if (DataConvert.ToString(cmbSingle.SelectedValue) == "/" && DataConvert.ToDecimal(txbSingle.Text) == 0)
            {
                XtraMessageBox.Show("单买价格设置不可除以0");
                return;
            }
            if (DataConvert.ToString(cmbMarket.SelectedValue) == "/" && DataConvert.ToDecimal(txbMarket.Text) == 0)
            {
                XtraMessageBox.Show("市场价格设置不可除以0");
                return;
            }
            // The single and market operands are compared only when both rules use "+": single +1
            // with market +10 passes, market +1 with single +1 fails because 1 <= 1. Other
            // operator pairs are not compared.
            if (DataConvert.ToString(cmbSingle.SelectedValue) == "+" && DataConvert.ToString(cmbMarket.SelectedValue) == "+" && DataConvert.ToDecimal(txbMarket.Text) <= DataConvert.ToDecimal(txbSingle.Text))
            {
                XtraMessageBox.Show("市场价格必须大于单买价格");

                return;
            }

            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULIshop", b.Value);
            // The operators and operand texts are saved exactly as chosen; Initsign reads these
            // same six price keys back when the form is next created.
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", DataConvert.ToString(cmbTeam.SelectedValue) );
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", DataConvert.ToString(cmbSingle.SelectedValue) );
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", DataConvert.ToString(cmbMarket.SelectedValue));
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", txbTeam.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", txbSingle.Text);
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", txbMarket.Text);
            // The pre-sale time is set only when the box is ticked; otherwise Pre_sale_time keeps
            // whatever the fresh CommonProperty starts with.
            if (ckbis_pre_sale.Checked)
            {
                CommonProperty.is_pre_sale = "1";
                CommonProperty.Pre_sale_time =ConvertDateTimeInt( dateTimePicker1.Value);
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
            // These two flags take whatever string DataConvert.ToString gives for a bool, not the
            // "1"/"0" form used for is_pre_sale and is_refundable just above.
            CommonProperty.is_folt = DataConvert.ToString(ckbIsFolt.Checked);
            CommonProperty.second_hand = DataConvert.ToString(ckbSecondHand.Checked);
            // The shipment limit is in seconds: 86400 is 24 hours and 172800 is 48 hours. Any
            // state other than rdb24H being checked gives 172800.
            if (rdb24H.Checked)
            {
                CommonProperty.shipment_limit_second = "86400";
            }
            else
            {
                CommonProperty.shipment_limit_second = "172800";
            }
            // Accepted group sizes are 1 through 50 inclusive: the default "2" passes, while 0, 51
            // or text that converts to 0 are rejected.
            CommonProperty.customer_num = DataConvert.ToInt(txbTeamNum.Text);
            if (CommonProperty.customer_num <= 0 || CommonProperty.customer_num > 50)
            {
                XtraMessageBox.Show("团购人数必须在0~50之间");
                return;
            }
                // The carousel setting is always stored as newScaling; no control on this form
                // changes it.
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "LunboPic", "newScaling"); 

            // rdbCut and rdbPic share panel3, so only one can be checked at a time, and rdbCut
            // starts checked; the checked one decides the XiangqingPic value.
            if (rdbCut.Checked)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "XiangqingPic", "Cut");
            }
            if (rdbPic.Checked)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "XiangqingPic", "Pic");
            }
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "skuSpec", "480".ToString());

            // panelFabric is shown only by cmbSortSecond_SelectedIndexChanged when the
            // second-level id is in fabricEnum.fabricCatList(), so fabric values are saved and
            // copied only for those categories.
            if (panelFabric.Visible)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "fabric", DataConvert.ToString(cmbFabric.SelectedValue));
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZHULICatch", "fabricContent", DataConvert.ToString(cmbFabricContent.SelectedValue));
                CommonProperty.fabric = DataConvert.ToString(cmbFabric.SelectedValue);
                CommonProperty.fabric_content = DataConvert.ToString(cmbFabricContent.SelectedValue);
            }

            // A new dictionary is made on every attempt. If a row check below fails, rows added
            // before it stay in the dictionary, but DialogResult is not set to OK.
            DicItemonlinekeyAndCommon = new Dictionary<string, PDDCommonProperty>();

            // btnGetItem_Click selects every row it loads, so unless the user deselects some, all
            // loaded items are copied.
            if (dgvItemList.SelectedRows == null || dgvItemList.SelectedRows.Count == 0)
            {
                XtraMessageBox.Show("未选择商品");
                return ;
            }
             PDDCommonProperty comProp; 
            foreach(DataGridViewRow row in dgvItemList.SelectedRows)
            {
                comProp = row.Tag as PDDCommonProperty;
                // A row has a Tag only if btnGetItem_Click had a category to assign or
                // btnBatchEditCat_Click set one. A missing Tag or a cat_id that converts to 0,
                // such as a third-level placeholder "0", stops the whole confirmation.
                if (comProp == null || DataConvert.ToLong(comProp.cat_id) == 0)
                {
                    XtraMessageBox.Show("当前选择的有未设置类目的商品，请先设置类目");
                    return;
                }

                // Copies the shared settings over the row's own object and keeps that row's
                // category fields. The writes go into the Tag object itself, so the rows keep them
                // even if a later row fails.
                comProp.Country = CommonProperty.Country;
                comProp.Country_id = CommonProperty.Country_id;
                comProp.customer_num = CommonProperty.customer_num;
                comProp.fabric = CommonProperty.fabric;
                comProp.fabric_content = CommonProperty.fabric_content;
                comProp.goods_type = CommonProperty.goods_type;
                comProp.is_folt = CommonProperty.is_folt;
                comProp.is_pre_sale = CommonProperty.is_pre_sale;
                comProp.is_refundable = CommonProperty.is_refundable;
                
                comProp.isnewlunbo = CommonProperty.isnewlunbo;
                comProp.Pre_sale_time = CommonProperty.Pre_sale_time;
                comProp.second_hand = CommonProperty.second_hand;
                comProp.shipment_limit_second = CommonProperty.shipment_limit_second;
                comProp.shopId = CommonProperty.shopId;
                comProp.templateid = CommonProperty.templateid;
                comProp.Warehouse = CommonProperty.Warehouse;
                comProp.weight = CommonProperty.weight;

                // fromshopId comes from the source combo via FromShopId, while shopId above holds
                // the target shop.
                comProp.fromshopId = DataConvert.ToInt(FromShopId);
                // Keyed by the hidden colItemid text; btnGetItem_Click takes those ids from
                // dictionary keys, so each item appears once.
                DicItemonlinekeyAndCommon[DataConvert.ToString(row.Cells["colItemid"].Value)] = comProp;
            }
            // Both exits of the form set DialogResult before Close; the caller reads
            // DicItemonlinekeyAndCommon only on OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Converts the picker value to Unix seconds as a string; DateTime.MinValue maps to an
        /// empty string instead of a negative count.
        /// </summary>
        private string ConvertDateTimeInt(System.DateTime time)
        {
            if (DateTime.MinValue == time)
            {
                return "";
            }
            // The difference is taken in UTC from the UTC epoch. In UTC+8, picking 1970-01-02
            // 08:00 gives 86400.
            System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((time.ToUniversalTime() - startTime).TotalSeconds).ToString();
        }

        /// <summary>
        /// Runs the ShopData.AddNewTBShop flow; only when it reports success are both shop lists
        /// rebuilt, which resets their selections to the first entries.
        /// </summary>
        private void btnAddShop_Click(object sender, EventArgs e)
        {
            bool flag = ToolServer.ShopData.AddNewTBShop();

            if (flag)
            {
                InitShop();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A Cancel result tells the caller to ignore DicItemonlinekeyAndCommon.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnAddnewTemplate_Click(object sender, EventArgs e)
        {
            // Asks the presenter to refresh the target shop's templates, then rebuilds cmbTemplate
            // from its list; the rebuilt list starts on the placeholder, so any earlier template
            // choice is lost.
            _presenter.reflushCastTemplate(DataConvert.ToInt(cmbShopTo.SelectedValue)); 

            InitCmbTemplate(DataConvert.ToInt(cmbShopTo.SelectedValue));
        }

        //初始化运费模板下拉框
        private void InitCmbTemplate(int shopid)
        {
            // Each template's Templateid becomes the Value and Templatename the Name, behind a 未选择
            // entry with Value "0" that btnOk_Click treats as no template.
            IList<Pdd_template> templateList = _presenter.GetTemplateListByShopId(shopid);

            IList<Bean> listTemp = new List<Bean>();

            Bean bean = new Bean();
            bean.Value = "0";
            bean.Name = "未选择";
            listTemp.Add(bean);
            Bean bean1;
            foreach (Pdd_template templateNode in templateList)
            {
                bean1 = new Bean();
                bean1.Value = DataConvert.ToString(templateNode.Templateid);
                bean1.Name = templateNode.Templatename;

                listTemp.Add(bean1);
            }
            cmbTemplate.DataSource = listTemp;
            cmbTemplate.DisplayMember = "Name";
            cmbTemplate.ValueMember = "Value"; 
        }


        /// <summary>
        /// Runs whenever the target shop changes, including when InitShop rebinds the list.
        /// Categories are always reloaded, templates only for a non-zero shop id, and countries
        /// only while 进口商品 is checked, since panelCountry is hidden otherwise.
        /// </summary>
        private void cmbShopTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean bean = cmbShopTo.SelectedItem as Bean;
            if (bean != null)
            {
                // Rebinding the first-level list starts the cascade through
                // cmbSortFirst_SelectedIndexChanged down to the fourth level.
                InitFirstSortCmb(DataConvert.ToInt(bean.Value));
               
                if (DataConvert.ToInt(bean.Value) != 0)
                {
                    InitCmbTemplate(DataConvert.ToInt(bean.Value));
                }

                if (rdbJKSP.Checked)
                {
                    initCountry(DataConvert.ToInt(bean.Value));
                }
            }
        }
        /// <summary>
        /// Fills cmbCountry from one of two sources chosen by Istmall: the platform call through
        /// ToolServer.Pdd.Item when Istmall is 1, otherwise a CountryListGetRequest. An unknown
        /// shop or a null reply leaves the current list unchanged, and no placeholder entry is
        /// added.
        /// </summary>
        private void initCountry(int shopId)
        {
            Sys_shop shopinfo = ToolServer.ShopData.GetShopById(shopId);

            if (shopinfo!=null)
            {
                if (shopinfo.Istmall == 1)
                {
                    pddGoodsCountryGetRequest request = new pddGoodsCountryGetRequest();

                    var rep = ToolServer.Pdd.Item.pddGoodsCountryGet(request, shopId);
                    if (rep != null && rep.goods_country_get_response != null && rep.goods_country_get_response.countryInfoList != null)
                    {
                        IList<Bean> listTemp = new List<Bean>();
                        foreach (PDDZHULISDK.Response.countryInfo template in rep.goods_country_get_response.countryInfoList)
                        {
                            Bean bean = new Bean();
                            // Value is country_id on this path but id on the other; both end up as
                            // the combo's value.
                            bean.Value = template.country_id;
                            bean.Name = template.country_name;

                            listTemp.Add(bean);
                        }
                        cmbCountry.DataSource = listTemp;
                        cmbCountry.DisplayMember = "Name";
                        cmbCountry.ValueMember = "Value";
                    }
                }
                else
                {
                    // This request takes the shop's UserId as mallId and its Remark text as cookie
                    // instead of going through ToolServer.Pdd.Item.
                    CountryListGetResponse rep = new CountryListGetRequest()
                    {
                        mallId = DataConvert.ToString(shopinfo.UserId),
                        cookie = shopinfo.Remark
                    }.CountryListGet();

                    if (rep != null && rep.countryInfoList != null)
                    {
                        IList<Bean> listTemp = new List<Bean>();
                        foreach (PDDZHULISDK.countryInfo template in rep.countryInfoList)
                        {
                            Bean bean = new Bean();
                            bean.Value = template.id;
                            bean.Name = template.country_name;

                            listTemp.Add(bean);
                        }
                        cmbCountry.DataSource = listTemp;
                        cmbCountry.DisplayMember = "Name";
                        cmbCountry.ValueMember = "Value";
                    }
                }
            } 
        }
         

        /// <summary>
        /// Loads the top-level categories under parent "0" for the target shop behind a 未选择
        /// placeholder. Binding selects the placeholder, so cmbSortFirst_SelectedIndexChanged
        /// resets the second, third and fourth lists; a null reply leaves the old list.
        /// </summary>
        private void InitFirstSortCmb(int shopId)
        {
            Sys_shop shopinfo = ToolServer.ShopData.GetShopById(shopId);
            if (shopinfo != null)
            {
                if (shopinfo.Istmall == 1)
                {
                    pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest();
                    request.parent_cat_id = "0";
                    var rep = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);

                    // The authorized categories filter the list below: when non-empty, only
                    // top-level ids found in it are shown, and a failed or empty reply shows all.
                    // Authorized {A, B} with top-level {A, B, C} lists A and B.
                    pddGoodsAuthorizationCatsRequest request1 = new pddGoodsAuthorizationCatsRequest();

                    var rep1 = ToolServer.Pdd.Item.pddGoodsAuthorizationCats(request1, shopId);
                    IList<string> authorizaCats = new List<string>();
                    if (rep1 != null && rep1.Response != null && rep1.Response.SortList != null && rep1.Response.SortList.Count > 0)
                    {
                        foreach (PDDZHULISDK.Response.Sort sort in rep1.Response.SortList)
                        {
                            authorizaCats.Add(sort.id);
                        }
                    }
                    if (rep != null && rep.Response != null && rep.Response.SortList != null)
                    {
                        IList<Bean> listTemp = new List<Bean>();

                        Bean bean0 = new Bean();
                        bean0.Value = "0";
                        bean0.Name = "未选择";
                        listTemp.Add(bean0);
                        foreach (PDDZHULISDK.Response.Sort sort in rep.Response.SortList)
                        {
                            if (authorizaCats.Count > 0 && !authorizaCats.Contains(sort.id))
                            {
                                continue;
                            }
                            Bean bean = new Bean();
                            bean.Value = sort.id;

                            // Falls back to sort.name when cat_name is empty; the lower levels use
                            // cat_name only.
                            if (!string.IsNullOrEmpty(sort.cat_name))
                            {
                                bean.Name = sort.cat_name;
                            }
                            else
                            {
                                bean.Name = sort.name;
                            }
                            listTemp.Add(bean);
                        }
                        cmbSortFirst.DataSource = listTemp;
                        cmbSortFirst.DisplayMember = "Name";
                        cmbSortFirst.ValueMember = "Value";
                    }
                }
                else if (shopinfo.Istmall != 1)
                {
                    // No authorization filter is applied on this path. The third argument to
                    // GetSort follows the list depth across the four loaders, "1" here up to "4".
                    GetSortResponse rep = PDDZhuliUtil.GetSort(shopId, "0", "1", true);
                    if (rep != null && rep.SortList != null)
                    {
                        IList<Bean> listTemp = new List<Bean>();

                        Bean bean0 = new Bean();
                        bean0.Value = "0";
                        bean0.Name = "未选择";
                        listTemp.Add(bean0);
                        foreach (PDDZHULISDK.Sort sort in rep.SortList)
                        {
                            Bean bean = new Bean();
                            bean.Value = sort.id;

                            if (!string.IsNullOrEmpty(sort.cat_name))
                            {
                                bean.Name = sort.cat_name;
                            }
                            else
                            {
                                bean.Name = sort.name;
                            }
                            listTemp.Add(bean);
                        }
                        cmbSortFirst.DataSource = listTemp;
                        cmbSortFirst.DisplayMember = "Name";
                        cmbSortFirst.ValueMember = "Value";
                    }
                }
            }
        }

        /// <summary>
        /// Loads the children of the chosen first-level id into cmbSortSecond. Parent "0" resets
        /// the list to the lone placeholder without any remote call; an unknown shop or a null
        /// reply leaves the previous list in place.
        /// </summary>
        private void InitSecondSortCmb(int shopId, string parentId)
        {
            if (parentId != "0")
            {
                Sys_shop shopinfo = ToolServer.ShopData.GetShopById(shopId);

                if (shopinfo != null)
                {
                    if (shopinfo.Istmall == 1)
                    {
                        pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest();

                        request.parent_cat_id = parentId;
                        var rep = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);

                        if (rep != null && rep.Response != null && rep.Response.SortList != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();
                            Bean bean0 = new Bean();
                            bean0.Value = "0";
                            bean0.Name = "未选择";
                            listTemp.Add(bean0);
                            foreach (PDDZHULISDK.Response.Sort sort in rep.Response.SortList)
                            {
                                Bean bean = new Bean();
                                bean.Value = sort.id;
                                bean.Name = sort.cat_name;

                                listTemp.Add(bean);
                            }
                            cmbSortSecond.DataSource = listTemp;
                            cmbSortSecond.DisplayMember = "Name";
                            cmbSortSecond.ValueMember = "Value";
                        }
                    }
                    else if (shopinfo.Istmall != 1)
                    {
                        GetSortResponse rep = PDDZhuliUtil.GetSort(shopId, parentId, "2");
                        if (rep != null && rep.SortList != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();

                            Bean bean0 = new Bean();
                            bean0.Value = "0";
                            bean0.Name = "未选择";
                            listTemp.Add(bean0);
                            foreach (PDDZHULISDK.Sort sort in rep.SortList)
                            {
                                Bean bean = new Bean();
                                bean.Value = sort.id;
                                bean.Name = sort.cat_name;

                                listTemp.Add(bean);
                            }
                            cmbSortSecond.DataSource = listTemp;
                            cmbSortSecond.DisplayMember = "Name";
                            cmbSortSecond.ValueMember = "Value";
                        }
                    }
                }
            }
            else
            {
                // Binding the lone placeholder selects it, so cmbSortSecond_SelectedIndexChanged
                // runs with "0" and clears the third and fourth lists too.
                IList<Bean> listTemp = new List<Bean>();
                Bean bean = new Bean();
                bean.Value = "0";
                bean.Name = "未选择";
                listTemp.Add(bean);
                cmbSortSecond.DataSource = listTemp;
                cmbSortSecond.DisplayMember = "Name";
                cmbSortSecond.ValueMember = "Value";
            }
        }
        /// <summary>
        /// Loads the third level. The non-Istmall path adds no 未选择 entry, so its first real
        /// category is selected as soon as the list is bound, while the Istmall path starts on a
        /// placeholder.
        /// </summary>
        private void InitThirdSortCmb(int shopId, string parentId)
        {
            if (parentId != "0")
            {
                Sys_shop shopinfo = ToolServer.ShopData.GetShopById(shopId);

                if (shopinfo != null)
                {
                    if (shopinfo.Istmall == 1)
                    {
                        pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest();

                        request.parent_cat_id = parentId;
                        var rep = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);

                        if (rep != null && rep.Response != null && rep.Response.SortList != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();
                            Bean bean0 = new Bean();
                            bean0.Value = "0";
                            bean0.Name = "未选择";
                            listTemp.Add(bean0);
                            foreach (PDDZHULISDK.Response.Sort sort in rep.Response.SortList)
                            {
                                Bean bean = new Bean();
                                bean.Value = sort.id;
                                bean.Name = sort.cat_name;

                                listTemp.Add(bean);
                            }
                            cmbSortThird.DataSource = listTemp;
                            cmbSortThird.DisplayMember = "Name";
                            cmbSortThird.ValueMember = "Value";
                        }
                    }
                    else if (shopinfo.Istmall != 1)
                    {
                        GetSortResponse rep = PDDZhuliUtil.GetSort(shopId, parentId, "3");
                        if (rep != null && rep.SortList != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();
                            foreach (PDDZHULISDK.Sort sort in rep.SortList)
                            {
                                Bean bean = new Bean();
                                bean.Value = sort.id;
                                bean.Name = sort.cat_name;

                                listTemp.Add(bean);
                            }
                            cmbSortThird.DataSource = listTemp;
                            cmbSortThird.DisplayMember = "Name";
                            cmbSortThird.ValueMember = "Value";
                        }
                    }
                }
            }
            else
            {
                // An empty third list has no selected Bean, so cmbSortThird_SelectedIndexChanged
                // does not cascade; the fourth level is therefore cleared directly here.
                IList<Bean> listTemp = new List<Bean>();
                cmbSortThird.DataSource = listTemp;
                cmbSortThird.DisplayMember = "Name";
                cmbSortThird.ValueMember = "Value";
                InitFourthSortCmb(shopId, "0");
            }
        }
        /// <summary>
        /// Fills the three price-operator combos with + - * / and restores the operators and
        /// operands that btnOk_Click saved, falling back to +0, +1 and +10.
        /// </summary>
        private void Initsign()
        {
            IList<Bean> listTemp = new List<Bean>();


            Bean bean = new Bean();
            bean.Value = "+";
            bean.Name = "+";
            listTemp.Add(bean);

            Bean bean1 = new Bean();
            bean1.Value = "-";
            bean1.Name = "-";
            listTemp.Add(bean1);

            Bean bean2 = new Bean();
            bean2.Value = "*";
            bean2.Name = "*";
            listTemp.Add(bean2);

            Bean bean3 = new Bean();
            bean3.Value = "/";
            bean3.Name = "/";
            listTemp.Add(bean3);

            cmbTeam.DataSource = listTemp;
            cmbTeam.DisplayMember = "Name";
            cmbTeam.ValueMember = "Value";

            // Each combo gets its own list: combos bound to the same list object share one binding
            // position, so picking an operator in one would change the others.
            IList<Bean> listTemp1 = new List<Bean>();
            Bean bean01 = new Bean();
            bean01.Value = "+";
            bean01.Name = "+";
            listTemp1.Add(bean01);

            Bean bean11 = new Bean();
            bean11.Value = "-";
            bean11.Name = "-";
            listTemp1.Add(bean11);

            Bean bean22 = new Bean();
            bean22.Value = "*";
            bean22.Name = "*";
            listTemp1.Add(bean22);

            Bean bean33 = new Bean();
            bean33.Value = "/";
            bean33.Name = "/";
            listTemp1.Add(bean33);

            cmbSingle.DataSource = listTemp1;
            cmbSingle.DisplayMember = "Name";
            cmbSingle.ValueMember = "Value";

            IList<Bean> listTemp2 = new List<Bean>();
            Bean bean0123 = new Bean();
            bean0123.Value = "+";
            bean0123.Name = "+";
            listTemp2.Add(bean0123);

            Bean bean13 = new Bean();
            bean13.Value = "-";
            bean13.Name = "-";
            listTemp2.Add(bean13);

            Bean bean23 = new Bean();
            bean23.Value = "*";
            bean23.Name = "*";
            listTemp2.Add(bean23);

            Bean bean33a = new Bean();
            bean33a.Value = "/";
            bean33a.Name = "/";
            listTemp2.Add(bean33a);

            cmbMarket.DataSource = listTemp2;
            cmbMarket.DisplayMember = "Name";
            cmbMarket.ValueMember = "Value";


            // An empty or missing saved operator gives "+"; the same rule applies to the single
            // and market operators below.
            string PDDZHULteamPrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", "");
            if (!string.IsNullOrEmpty(PDDZHULteamPrice))
            {
                cmbTeam.SelectedValue = PDDZHULteamPrice;
            }
            else
            {
                cmbTeam.SelectedValue = "+";
            }
            string PDDZHULsinglePrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", "");
            if (!string.IsNullOrEmpty(PDDZHULsinglePrice))
            {
                cmbSingle.SelectedValue = PDDZHULsinglePrice;
            }
            else
            {
                cmbSingle.SelectedValue = "+";
            }
            string PDDZHULmarketPrice = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", "");
            if (!string.IsNullOrEmpty(PDDZHULmarketPrice))
            {
                cmbMarket.SelectedValue = PDDZHULmarketPrice;
            }
            else
            {
                cmbMarket.SelectedValue = "+";
            }
            // The fallback operands 0, 1 and 10 pass btnOk_Click's rule that the market operand
            // exceeds the single operand when both use "+" (10 > 1).
            string teamPriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", "");
            if (!string.IsNullOrEmpty(teamPriceStr))
            {
                txbTeam.Text = teamPriceStr;
            }
            else
            {
                txbTeam.Text = "0";
            }
            string singlePriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", "");
            if (!string.IsNullOrEmpty(singlePriceStr))
            {
                txbSingle.Text = singlePriceStr;
            }
            else
            {
                txbSingle.Text = "1";
            }
            string marketPriceStr = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", "");
            if (!string.IsNullOrEmpty(marketPriceStr))
            {
                txbMarket.Text = marketPriceStr;
            }
            else
            {
                txbMarket.Text = "10";
            }

        }

        /// <summary>
        /// Uses ShopData.AddNewShop, where the other add button uses AddNewTBShop; both shop lists
        /// are rebuilt only on success.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            bool flag = ToolServer.ShopData.AddNewShop();

            if (flag)
            {
                InitShop();
            }
        }

        private void btnEditShop_Click(object sender, EventArgs e)
        {
            // Works on the source shop; the placeholder converts to 0 and is refused before
            // EditShop is called.
            Bean b = cmbShop.SelectedItem as Bean;
            int shopId = DataConvert.ToInt(b.Value);
            if (shopId <= 0)
            {
                XtraMessageBox.Show("请选择店铺！");
                return;
            }
            // The lists are rebuilt after the edit regardless of its outcome, which also clears
            // FromShopId.
            ToolServer.ShopData.EditShop(shopId, "");

            InitShop();
        }

        private void btnDelShop_Click(object sender, EventArgs e)
        {
            Bean b = cmbShop.SelectedItem as Bean;
            int shopId = DataConvert.ToInt(b.Value);
            if (shopId <= 0)
            {
                XtraMessageBox.Show("请选择店铺！");
                return;
            }
            // Deletion needs an explicit Yes; afterwards the lists are rebuilt so the removed shop
            // drops out of both combos.
            if (XtraMessageBox.Show("确定要删除当前店铺吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }
            ToolServer.ShopData.delShop(shopId);

            InitShop();
        }

        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Categories are loaded for the shop selected in cmbShopTo, the shop items are copied
            // to; a null first-level item stops the cascade.
            Bean b = cmbShopTo.SelectedItem as Bean;
            Bean cmbBean = cmbSortFirst.SelectedItem as Bean;
            if (cmbBean != null)
            {
                InitSecondSortCmb(DataConvert.ToInt(b.Value), DataConvert.ToString(cmbBean.Value));
            }
        }

        /// <summary>
        /// Besides cascading to the third level, decides from the second-level id whether the
        /// fabric panel is shown and fills it with the saved choices.
        /// </summary>
        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean bSelectedShop = cmbShopTo.SelectedItem as Bean;
            Bean cmbBean = cmbSortSecond.SelectedItem as Bean;
            if (cmbBean != null)
            {
                InitThirdSortCmb(DataConvert.ToInt(bSelectedShop.Value), DataConvert.ToString(cmbBean.Value));

                // Only the second-level id is checked; any id outside the list hides the panel,
                // and btnOk_Click then skips the fabric settings.
                if (!fabricEnum.fabricCatList().Contains(DataConvert.ToString(cmbBean.Value)))
                {
                    panelFabric.Visible = false;
                }
                else
                {
                    panelFabric.Visible = true;
                    IList<Bean> fabricList = fabricEnum.fabricList();
                    cmbFabric.DataSource = fabricList;
                    cmbFabric.DisplayMember = "Name";
                    cmbFabric.ValueMember = "Value";
                    // The last saved fabric and content are preselected when present; btnOk_Click
                    // writes them only while this panel is visible.
                    string fabric = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "fabric", "");
                    if (!string.IsNullOrEmpty(fabric))
                    {
                        cmbFabric.SelectedValue = fabric;
                    }

                    IList<Bean> fabricContentList = fabricEnum.fabricContentList();
                    cmbFabricContent.DataSource = fabricContentList;
                    cmbFabricContent.DisplayMember = "Name";
                    cmbFabricContent.ValueMember = "Value";
                    string fabricContent = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "fabricContent", "");
                    if (!string.IsNullOrEmpty(fabricContent))
                    {
                        cmbFabricContent.SelectedValue = fabricContent;
                    }

                }
            }
        }

        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean bSelectedShop = cmbShopTo.SelectedItem as Bean;
            Bean cmbBean = cmbSortThird.SelectedItem as Bean;
            if (cmbBean != null)
            {
                // Cascades the selected third-level id to the fourth list; the null check above
                // covers a third list bound empty.
                InitFourthSortCmb(DataConvert.ToInt(bSelectedShop.Value), DataConvert.ToString(cmbBean.Value));
            }
        }
        /// <summary>
        /// Loads the fourth level. When a valid parent has no children, the list holds one 无需选择
        /// entry with Value "0", which btnGetItem_Click recognises by its name and then keeps the
        /// third-level id as the category.
        /// </summary>
        private void InitFourthSortCmb(int shopId, string parentId)
        {
            if (parentId != "0")
            {
                Sys_shop shopinfo = ToolServer.ShopData.GetShopById(shopId);

                if (shopinfo != null)
                {
                    if (shopinfo.Istmall == 1)
                    {
                        pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest();

                        request.parent_cat_id = parentId;
                        var rep = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);

                        if (rep != null && rep.Response != null && rep.Response.SortList != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();
                            // On this path the 无需选择 entry is added only for an empty SortList; a
                            // null SortList leaves the old list.
                            if (rep.Response.SortList.Count == 0)
                            {
                                Bean bean0 = new Bean();
                                bean0.Value = "0";
                                bean0.Name = "无需选择";
                                listTemp.Add(bean0);
                            }
                            foreach (PDDZHULISDK.Response.Sort sort in rep.Response.SortList)
                            {
                                Bean bean = new Bean();
                                bean.Value = sort.id;
                                bean.Name = sort.cat_name;

                                listTemp.Add(bean);
                            }
                            cmbSortFourth.DataSource = listTemp;
                            cmbSortFourth.DisplayMember = "Name";
                            cmbSortFourth.ValueMember = "Value";
                        }
                    }
                    else if (shopinfo.Istmall != 1)
                    {
                        GetSortResponse rep = PDDZhuliUtil.GetSort(shopId, parentId, "4");
                        if (rep != null)
                        {
                            IList<Bean> listTemp = new List<Bean>();
                            // This path treats a null SortList like an empty one and still rebinds
                            // the list.
                            if (rep.SortList == null || rep.SortList.Count == 0)
                            {
                                Bean bean0 = new Bean();
                                bean0.Value = "0";
                                bean0.Name = "无需选择";
                                listTemp.Add(bean0);
                            }
                            else
                            {
                                foreach (PDDZHULISDK.Sort sort in rep.SortList)
                                {
                                    Bean bean = new Bean();
                                    bean.Value = sort.id;
                                    bean.Name = sort.cat_name;

                                    listTemp.Add(bean);
                                }
                            }

                            cmbSortFourth.DataSource = listTemp;
                            cmbSortFourth.DisplayMember = "Name";
                            cmbSortFourth.ValueMember = "Value";
                        }
                    }
                }
            }
            else
            {
                // Parent "0" clears the list completely, so btnGetItem_Click finds no fourth-level
                // item and uses the third-level value.
                IList<Bean> listTemp = new List<Bean>();
                cmbSortFourth.DataSource = listTemp;
                cmbSortFourth.DisplayMember = "Name";
                cmbSortFourth.ValueMember = "Value";
            }
        } 
        /// <summary>
        /// Both radio handlers run the same logic, since checking one radio unchecks the other and
        /// either may fire. 进口商品 shows panelCountry and loads countries for the target shop; 普通商品
        /// hides it.
        /// </summary>
        private void rdbPTSP_CheckedChanged(object sender, EventArgs e)
        { 
            if (rdbPTSP.Checked)
            {
                panelCountry.Visible = false;
            }
            else if (rdbJKSP.Checked)
            {
                panelCountry.Visible = true;

                Bean bean = cmbShopTo.SelectedItem as Bean;
                if (bean != null)
                {
                    initCountry(DataConvert.ToInt(bean.Value));
                }
            }
        }

        private void rdbJKSP_CheckedChanged(object sender, EventArgs e)
        { 
            if (rdbPTSP.Checked)
            {
                panelCountry.Visible = false;
            }
            else if (rdbJKSP.Checked)
            {
                panelCountry.Visible = true;

                Bean bean = cmbShopTo.SelectedItem as Bean;
                if (bean != null)
                {
                    initCountry(DataConvert.ToInt(bean.Value));
                }
            }
        }

        /// <summary>
        /// Rebuilds the columns: the checkbox column, a hidden frozen colItemid holding the item
        /// id, a filling name column and a category column. The names colItemid, ItemNameCol and
        /// colCat are looked up as strings elsewhere in this class, so renaming one breaks those
        /// lookups.
        /// </summary>
        public void InitFrozenColumn()
        {
            dgvItemList.Columns.Clear();
            dgvItemList.AddCheckBoxColumn();
            dgvItemList.CheckBoxColumnVisible = true;

            dgvItemList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemid",
                HeaderText = "colItemid",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            });

            dgvItemList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "ItemNameCol",
                HeaderText = "商品名称",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                SortMode = DataGridViewColumnSortMode.Automatic
            }); 
            dgvItemList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colCat",
                HeaderText = "商品类目",
                Width = 150,
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            }); 
        }

        /// <summary>
        /// Reloads the grid with the source shop's items from _presenter.GetTBItemDic and gives
        /// each row the category chosen in the four lists. A row gets a Tag only when a category
        /// value was found; otherwise btnBatchEditCat_Click must set one before btnOk_Click accepts
        /// it.
        /// </summary>
        private void btnGetItem_Click(object sender, EventArgs e)
        {
            // Rows are cleared before the source-shop check, so a rejected click still leaves the
            // grid empty.
            dgvItemList.Rows.Clear();
            PDDCommonProperty comKey = new PDDCommonProperty();
            Bean bf = cmbShop.SelectedItem as Bean;
            FromShopId = (bf.Value);
            if (string.IsNullOrEmpty(FromShopId) || FromShopId == "0")
            {
                XtraMessageBox.Show("未选择店铺,请先选择被复制的淘宝店铺");
                return;
            }
            Dictionary<string, string> dicItemid = _presenter.GetTBItemDic(FromShopId);
            // The id comes from the deepest usable level: third "123" with fourth 无需选择 gives
            // "123", fourth "456" gives "456", and a fourth Value of "0" under any other name
            // gives an empty id.
            Bean bean = cmbSortThird.SelectedItem as Bean;
            string cat = "";
            if (bean != null)
            {
               cat = bean.Value;
            }
            Bean bean1 = cmbSortFourth.SelectedItem as Bean;
            if (bean1 != null && bean1.Name!="无需选择")
            {
                if (bean1.Value == "0")
                {
                    cat = "";
                }
                else
                {
                    cat = bean1.Value;
                }
            }

            Bean bean0 = cmbSortFirst.SelectedItem as Bean;
            if (bean0 != null)
            {
                comKey.category_name = bean0.Name;
            }
            Bean bean01 = cmbSortSecond.SelectedItem as Bean;
            if (bean01 != null)
            {
                comKey.category_name2 = bean01.Name;
            }
            Bean bean012 = cmbSortThird.SelectedItem as Bean;
            if (bean012 != null)
            {
                comKey.category_name3 = bean012.Name;
            }
            Bean bean0123 = cmbSortFourth.SelectedItem as Bean;
            if (bean0123 != null)
            {
                // The fourth-level name is appended to the third with "|", so third X with fourth
                // 无需选择 shows X|无需选择 in colCat.
                comKey.category_name3 = comKey.category_name3 + "|" + bean0123.Name;
            }
            if (bean01 != null)
            {
                comKey.catId2 = bean01.Value;
            }

            if (bean0 == null || bean0.Value == "0" || bean01 == null || bean01.Value == "0")
            {
                comKey.cat_id = "";
            }

            // Only keys that are non-empty and convert to a positive long become rows; the
            // dictionary value is shown as the item name.
            foreach (var key in dicItemid.Keys)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    if (DataConvert.ToLong(key) > 0)
                    {
                        int i = dgvItemList.Rows.Add();
                        dgvItemList.Rows[i].Cells["colItemid"].Value = key;
                        dgvItemList.Rows[i].Cells["ItemNameCol"].Value = dicItemid[key];

                        // Every new row starts selected, so all loaded items go to btnOk_Click
                        // unless the user deselects some.
                        dgvItemList.Rows[i].Selected = true;
                        if (!string.IsNullOrEmpty(cat))
                        {
                            dgvItemList.Rows[i].Cells["colCat"].Value = comKey.category_name + ">>" + comKey.category_name2 + ">>" + comKey.category_name3;
                            comKey.cat_id = cat;

                            // Each row added in this loop gets its own copy of comKey as its
                            // Tag. btnOk and btnBatchEditCat both write into the Tag object
                            // itself.
                            PDDCommonProperty rowKey = new PDDCommonProperty();
                            rowKey.category_name = comKey.category_name;
                            rowKey.category_name2 = comKey.category_name2;
                            rowKey.category_name3 = comKey.category_name3;
                            rowKey.catId2 = comKey.catId2;
                            rowKey.cat_id = comKey.cat_id;
                            dgvItemList.Rows[i].Tag = rowKey;
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Applies one category, chosen in CopyTBEditCatsView for the target shop, to every
        /// selected row. Only the five category fields are overwritten, so settings copied onto a
        /// Tag by an earlier OK attempt stay.
        /// </summary>
        private void btnBatchEditCat_Click(object sender, EventArgs e)
        {
            if (dgvItemList.SelectedRows == null || dgvItemList.SelectedRows.Count == 0)
            {
                XtraMessageBox.Show("请先选择待修改商品");
                return;
            }
            CopyTBEditCatsView c = new CopyTBEditCatsView(DataConvert.ToString( cmbShopTo.SelectedValue));
            if (c.ShowDialog() == DialogResult.OK)
            {
                // An OK result without commonproperty is reported as a failure and no row is
                // changed.
                if (c.commonproperty == null)
                {
                    XtraMessageBox.Show("修改失败");
                    return;
                }
                PDDCommonProperty comKey;
                foreach (DataGridViewRow row in dgvItemList.SelectedRows)
                {
                    // A row loaded without a category has no Tag, so a fresh object is created and
                    // stored for it; this is how such rows become acceptable to btnOk_Click.
                    comKey = row.Tag as PDDCommonProperty;
                    if (comKey == null)
                    {
                        comKey = new PDDCommonProperty();
                    }
                    comKey.cat_id = c.commonproperty.cat_id;
                    comKey.catId2 = c.commonproperty.catId2;
                    comKey.category_name = c.commonproperty.category_name;
                    comKey.category_name2 = c.commonproperty.category_name2;
                    comKey.category_name3 = c.commonproperty.category_name3;

                    row.Tag = comKey;
                    row.Cells["colCat"].Value = comKey.category_name + ">>" + comKey.category_name2 + ">>" + comKey.category_name3;
                }
            } 
        }
    }
}
