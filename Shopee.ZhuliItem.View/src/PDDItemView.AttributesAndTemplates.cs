/*
 * Part of the product listing form: it loads a category's attributes and shipping templates, fills
 * the category and template combo boxes, works out upload prices and translates the product name
 * and description. getCategoryId reads the deepest chosen category from the cascaded combo boxes
 * and stores it in ConfigShopee.CatId. loadAttributes then reads that value on a worker thread and
 * writes its results to AttributesResponseCurrent, InvalidAccess_token and the two length-limit
 * fields. Worker threads (attribute loading and InitTranlate) pass their control updates to
 * RunOnUiThread. getDesc splits a description into a body and '#' tags, translates both, and
 * returns text with escaped line breaks, capped at 3000 characters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DorteZa;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;


namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 上架商品详情页面
    /// </summary>        
    public partial class PDDItemView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts loading attributes for the chosen category without waiting for them: the method
        /// returns while the worker thread still runs. The result shows up later in
        /// AttributesResponseCurrent, and InvalidAccess_token and the length limits are set along
        /// the way. Nothing is started when getCategoryId yields 0 or less, for example when a
        /// deeper level still shows its placeholder.
        /// </summary>
        private void loadAttributes()
        {
            // Besides returning the id, getCategoryId writes ConfigShopee.CatId. The ShopType 1
            // and 2 attribute calls below read that field, so this call must come first.
            int categoryId = this.getCategoryId();
            if (categoryId > 0)
            {
                isInitProperty = false;
                // A new response object replaces the previous category's result before the thread
                // starts. On the ShopType 1 and 2 paths it is only filled if both the limit call
                // and the attribute call return data.
                this.AttributesResponseCurrent = new GetAttributesResponse();
                this.InvalidAccess_token = false;
                // The shop entry is read here on the calling thread and captured by the lambda.
                // The worker reads only its Value.
                var cmbDownloadShopGoods = cmbShop.SelectedItem as Bean;
                ThreadStart uiAction = () =>
                {
                    var shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(cmbDownloadShopGoods.Value));

                    #region 提前初始化v2规则
                    // ShopType 2 reads the global item limits, ShopType 1 reads the per-shop item
                    // limits, and any other value uses the V1 client request further down.
                    if (ShopType == 2)
                    {
                        #region V2 - 全球商品上限
                        var v2_Get_global_item_limit = OrderListPresenter.V2_Get_global_item_limit(shop.Id);
                        if (v2_Get_global_item_limit.Message != null)
                        {
                            // Either of these two message texts marks the shop's token as
                            // unusable. The flag is only ever set to true here, after being reset
                            // to false before the thread started.
                            if (v2_Get_global_item_limit.Message.Contains("请求失败,Invalid access_token") || v2_Get_global_item_limit.Message.Contains("There is no access_token in query."))
                            {
                                this.InvalidAccess_token = true;
                            }
                        }

                        if (v2_Get_global_item_limit.Response != null)
                        {
                            global_item_description_length_limit_Max_limit = v2_Get_global_item_limit.Response.Global_item_description_length_limit.Max_limit;
                            global_item_name_length_limit_Max_limit = v2_Get_global_item_limit.Response.Global_item_name_length_limit.Max_limit;

                            // The handlers are re-run so their length checks use the limits just
                            // loaded. They go to the UI thread, which may be waiting for
                            // the attributes below.
                            RunOnUiThread(delegate
                            {
                                txbGoodName_TextChanged(null, null);
                                txbDesc_TextChanged(null, null);
                            });

                            //↓↓↓ 属性 ↓↓↓
                            var V2_Get_attributes = OrderListPresenter.V2_Get_attributes(ConfigShopee.ShopIdInt, ConfigShopee.CatId, "zh-hans");
                            // If any part of the attribute response is null, no list is built and
                            // AttributesResponseCurrent stays the new object created before the
                            // thread started.
                            if (V2_Get_attributes != null && V2_Get_attributes.Response != null && V2_Get_attributes.Response.Attribute_list != null)
                            {
                                // The list is sorted by ascending attribute id and then by
                                // Is_mandatory in descending order, so mandatory attributes end up
                                // ahead of optional ones.
                                V2_Get_attributes.Response.Attribute_list.Sort((a, b) => { return a.Attribute_id - b.Attribute_id; });
                                V2_Get_attributes.Response.Attribute_list.Sort((a, b) => { return b.Is_mandatory.CompareTo(a.Is_mandatory); });
                                this.AttributesResponseCurrent.attributes = new List<AttributesItem>();

                                // Each V2 attribute is copied into the AttributesItem /
                                // Attributes_options shape, the same type the V1 branch gets
                                // straight from GetAttributesResponse, so
                                // AttributesResponseCurrent holds the same type on every path.
                                AttributesItem item;
                                for (int i = 0; i < V2_Get_attributes.Response.Attribute_list.Count; i++)
                                {
                                    var sp_attribute = V2_Get_attributes.Response.Attribute_list[i];
                                    item = new AttributesItem();
                                    item.attribute_id = sp_attribute.Attribute_id;
                                    item.attribute_name = sp_attribute.Display_attribute_name;
                                    item.attribute_type = sp_attribute.Input_validation_type;
                                    item.format_type = sp_attribute.Format_type;
                                    item.input_type = sp_attribute.Input_type;
                                    // is_mandatory is stored as the string form of the V2 value.
                                    item.is_mandatory = DataConvert.ToString(sp_attribute.Is_mandatory);
                                    item.unit_list = sp_attribute.Attribute_unit;

                                    var itemList = new List<Attributes_options>();
                                    // An attribute without values still gets an empty values list,
                                    // not null.
                                    if (sp_attribute.Attribute_value_list != null)
                                    {
                                        foreach (var sp_AttributeValueList in sp_attribute.Attribute_value_list)
                                        {
                                            Attributes_options attOption = new Attributes_options();
                                            attOption.Value_id = sp_AttributeValueList.Value_id;
                                            attOption.Original_value_name = sp_AttributeValueList.Original_value_name;
                                            attOption.Display_value_name = sp_AttributeValueList.Display_value_name;
                                            attOption.Value_unit = sp_AttributeValueList.Value_unit;
                                            itemList.Add(attOption);
                                        }
                                    }

                                    item.values = itemList;
                                    this.AttributesResponseCurrent.attributes.Add(item);
                                }

                                return;
                            }
                            //↑↑↑ 属性 ↑↑↑
                        }
                        #endregion
                    }
                    else if (ShopType == 1)
                    {
                        #region V21 - 全球商品上限
                        var v21_Get_item_limit = OrderListPresenter.V21_Get_item_limit(shop.Id);
                        if (v21_Get_item_limit.Message != null)
                        {
                            if (v21_Get_item_limit.Message.Contains("请求失败,Invalid access_token") || v21_Get_item_limit.Message.Contains("There is no access_token in query."))
                            {
                                this.InvalidAccess_token = true;
                            }
                        }

                        // Same steps as the ShopType 2 branch, except that the limits come from
                        // Item_description_length_limit and Item_name_length_limit. They are
                        // written to the same global_ fields.
                        if (v21_Get_item_limit.Response != null)
                        {
                            global_item_description_length_limit_Max_limit = v21_Get_item_limit.Response.Item_description_length_limit.Max_limit;
                            global_item_name_length_limit_Max_limit = v21_Get_item_limit.Response.Item_name_length_limit.Max_limit;

                            RunOnUiThread(delegate
                            {
                                txbGoodName_TextChanged(null, null);
                                txbDesc_TextChanged(null, null);
                            });

                            //↓↓↓ 属性 ↓↓↓
                            var V2_Get_attributes = OrderListPresenter.V2_Get_attributes(ConfigShopee.ShopIdInt, ConfigShopee.CatId, "zh-hans");
                            // ShopType 1 also uses the V2 attribute call, with the same sorting
                            // and mapping as the branch above.
                            if (V2_Get_attributes != null && V2_Get_attributes.Response != null && V2_Get_attributes.Response.Attribute_list != null)
                            {
                                V2_Get_attributes.Response.Attribute_list.Sort((a, b) => { return a.Attribute_id - b.Attribute_id; });
                                V2_Get_attributes.Response.Attribute_list.Sort((a, b) => { return b.Is_mandatory.CompareTo(a.Is_mandatory); });
                                this.AttributesResponseCurrent.attributes = new List<AttributesItem>();

                                AttributesItem item;
                                for (int i = 0; i < V2_Get_attributes.Response.Attribute_list.Count; i++)
                                {
                                    var sp_attribute = V2_Get_attributes.Response.Attribute_list[i];
                                    item = new AttributesItem();
                                    item.attribute_id = sp_attribute.Attribute_id;
                                    item.attribute_name = sp_attribute.Display_attribute_name;
                                    item.attribute_type = sp_attribute.Input_validation_type;
                                    item.format_type = sp_attribute.Format_type;
                                    item.input_type = sp_attribute.Input_type;
                                    item.is_mandatory = DataConvert.ToString(sp_attribute.Is_mandatory);
                                    item.unit_list = sp_attribute.Attribute_unit;

                                    var itemList = new List<Attributes_options>();
                                    if (sp_attribute.Attribute_value_list != null)
                                    {
                                        foreach (var sp_AttributeValueList in sp_attribute.Attribute_value_list)
                                        {
                                            Attributes_options attOption = new Attributes_options();
                                            attOption.Value_id = sp_AttributeValueList.Value_id;
                                            attOption.Original_value_name = sp_AttributeValueList.Original_value_name;
                                            attOption.Display_value_name = sp_AttributeValueList.Display_value_name;
                                            attOption.Value_unit = sp_AttributeValueList.Value_unit;
                                            itemList.Add(attOption);
                                        }
                                    }

                                    item.values = itemList;
                                    this.AttributesResponseCurrent.attributes.Add(item);
                                }

                                return;
                            }
                            //↑↑↑ 属性 ↑↑↑
                        }
                        #endregion
                    }
                    #endregion
                    else
                    {
                        #region V1 - 获取站点属性
                        GetAttributesRequest request = new GetAttributesRequest();
                        // The V1 request uses the categoryId captured before the thread started,
                        // not ConfigShopee.CatId.
                        request.category_id = DataConvert.ToString(categoryId);

                        // The client is built with the configured server URL, app key and secret
                        // plus the shop's own Appkey. It is kept in the _spClient field.
                        _spClient = new ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, shop.Appkey);
                        this.AttributesResponseCurrent = _spClient.Execute<GetAttributesResponse>(request);

                        // After an empty first answer it retries at most twice, so there are at
                        // most three calls in all. It stops at the first response that has an
                        // attributes list.
                        if (this.AttributesResponseCurrent == null || this.AttributesResponseCurrent.attributes == null)
                        {
                            //重新获取数据,两次
                            for (int retry = 0; retry < 2; retry++)
                            {
                                this.AttributesResponseCurrent = _spClient.Execute<GetAttributesResponse>(request);
                                if (this.AttributesResponseCurrent != null && this.AttributesResponseCurrent.attributes != null)
                                {
                                    break;
                                }
                            }

                            // The message is checked after the retries whatever their outcome. An
                            // "invalid category" text, in any letter case, shows the refresh hint
                            // on the UI thread.
                            if (this.AttributesResponseCurrent != null && !string.IsNullOrEmpty(AttributesResponseCurrent.Msg))
                            {
                                if (AttributesResponseCurrent.Msg.ToLower().IndexOf("invalid category", StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    RunOnUiThread(delegate { XtraMessageBox.Show("当前选择的类目无效, 请刷新类目后再选择类目"); });
                                }
                            }
                        }
                        #endregion
                    }
                };

                // Thread defaults to a foreground thread, and it is not joined.
                Thread thread = new Thread(uiAction);
                thread.Start();
            }
        }

        /// <summary>
        /// Queues the action to the UI thread once the form's window exists. Before that (the
        /// editor is still being filled, and the UI thread waits for the attributes) it runs at once.
        /// </summary>
        private void RunOnUiThread(MethodInvoker action)
        {
            // Control.BeginInvoke throws when the window handle does not exist yet, so in that
            // case the action runs on the calling thread instead.
            if (this.IsHandleCreated) this.BeginInvoke(action); else action();
        }

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the chosen shop value as the PDDZhuli/DownloadSort user setting, refreshes that
        /// shop's categories through the presenter, and reloads the first category level. Nothing
        /// happens when no Bean is selected, the shop lookup fails or the value converts to 0.
        /// </summary>
        private void btnRreshSort_Click(object sender, EventArgs e)
        {
            var cmbDownloadShopGoods = cmbShop.SelectedItem as Bean;
            if (null != cmbDownloadShopGoods)
            {
                Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(cmbDownloadShopGoods.Value));
                if (null != shop)
                {
                    // appkey is the same combo value that was just used as the shop id for the
                    // lookup.
                    int appkey = DataConvert.ToInt(cmbDownloadShopGoods.Value);
                    if (appkey != 0)
                    {
                        ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(DataConvert.ToInt(appkey)), "");
                        OrderListPresenter.RefreshCate(SiteNo, shop.Id, 1);
                    }
                    else
                    {
                        return;
                    }

                    InitFirstSortCmb2(cmbSortFirst, DataConvert.ToInt(appkey));

                    // If an entry past the first was selected, the combo goes back to its first
                    // entry (the placeholder); index 0 or no selection becomes -1. For example,
                    // index 3 gives 0 and index 0 gives -1.
                    cmbSortSecond.SelectedIndex = cmbSortSecond.SelectedIndex > 0 ? 0 : -1;
                    cmbSortThird.SelectedIndex = cmbSortThird.SelectedIndex > 0 ? 0 : -1;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Fills cmbItem with the child categories of parentId for this SiteNo and ShopType. The
        /// first entry is a placeholder with value "0".
        /// </summary>
        private void InitFirstSortCmb2(ComboBox cmbItem, int shopId, int parentId = 0)
        {

            IList<Sp_pddCategory> cateList = new System.Collections.Generic.List<Sp_pddCategory>();

            cateList = OrderListPresenter.getCategoryItemByParentKey(parentId, this.SiteNo, this.ShopType);

            //第一个没翻译, 则全部分类未翻译,重新翻译
            if (cateList != null && cateList.Count > 2 && string.IsNullOrEmpty(cateList[0].nameTranslate) && string.IsNullOrEmpty(cateList[1].nameTranslate) && string.IsNullOrEmpty(cateList[2].nameTranslate) && this.SiteNo != TaiWan && !this.SiteNo.StartsWith("MY") && this.SiteNo != "" && this.ShopType < 2)
            {
                ThreadStart uiAction = () =>
                {
                    OrderListPresenter.TranslateCategroyByStep(cateList, this.SiteNo);
                };
                // Translation runs on its own thread while this method polls the stored
                // categories. It polls at most 5 times, about one second apart, so the wait is
                // roughly 5 s at most. It stops early once the first entry has a translation or
                // the list is empty.
                Thread thread = new Thread(uiAction);
                thread.Start();

                //等待
                for (int i = 0; i < 5; i++)
                {
                    if (cateList == null || cateList.Count <= 0 || !string.IsNullOrEmpty(cateList[0].nameTranslate))
                    {
                        break;
                    }

                    //继续重新获取数据
                    Thread.Sleep(999);
                    cateList = OrderListPresenter.getCategoryItemByParentKey(parentId, this.SiteNo, this.ShopType);
                }
            }

            // A null list leaves the combo's current data source in place.
            if (cateList != null)
            {
                int crossborderCount = 0;
                var items = new System.Collections.Generic.List<Bean>();
                // The placeholder's value "0" is what getCategoryId reads as "nothing chosen at
                // this level". Its text becomes "无需选择" when the level has no children.
                var firstItem = new Bean();
                firstItem.Value = "0";
                firstItem.Name = "请选择";

                if (cateList.Count == 0)
                {
                    firstItem.Name = "无需选择";
                }

                items.Add(firstItem);

                foreach (var cate in cateList)
                {
                    var item = new Bean();
                    item.Value = cate.keys.ToString();

                    // Translated names are shown as "name | translation" only when ShopType is
                    // below 2. Otherwise only the source name is shown.
                    if (!string.IsNullOrEmpty(cate.nameTranslate) && this.ShopType < 2)
                    {
                        //↓↓↓ 翻译 ↓↓↓ 
                        item.Name = cate.name + " | " + cate.nameTranslate;
                        //↑↑↑ 翻译 ↑↑↑
                    }
                    else
                    {
                        item.Name = cate.name;
                        crossborderCount++;
                    }
                    items.Add(item);

                    // Only when filling the combo named cmbSortThird are the categories appended
                    // to CategoryList3.
                    if (cmbItem.Name == "cmbSortThird")
                    {
                        CategoryList3.Add(cate);
                    }
                }

                cmbItem.DataSource = items;
                cmbItem.DisplayMember = "Name";
                cmbItem.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Walks the five category levels, and each set level overrides the one before it. Levels 1
        /// and 2 are taken as they are. On levels 3 to 5, a real value overrides, while a
        /// placeholder "0" in a combo that has other entries clears the result, because a deeper
        /// choice is still needed. Example: 101 / 202, level 3 on its placeholder with 4 entries,
        /// gives "", which converts to 0. If level 3 holds only the "无需选择" entry, 202 is kept.
        /// </summary>
        private int getCategoryId()
        {
            string categroyStr = "";

            var item = cmbSortFirst.SelectedItem as Bean;
            if (item != null)
            {
                categroyStr = item.Value;
            }
            var item2 = cmbSortSecond.SelectedItem as Bean;
            if (item2 != null)
            {
                categroyStr = item2.Value;
            }
            var item3 = cmbSortThird.SelectedItem as Bean;
            if (item3 != null && item3.Value != "0")
            {
                categroyStr = item3.Value;
            }
            else if (item3 != null && item3.Value == "0" && cmbSortThird.Items.Count > 1)
            {
                categroyStr = "";
            }

            var item4 = cmbSortFourth.SelectedItem as Bean;
            if (item4 != null && item4.Value != "0")
            {
                categroyStr = item4.Value;
            }
            else if (item4 != null && item4.Value == "0" && cmbSortFourth.Items.Count > 1)
            {
                categroyStr = "";
            }
            var item5 = cmbSortFive.SelectedItem as Bean;
            if (item5 != null && item5.Value != "0")
            {
                categroyStr = item5.Value;
            }
            else if (item5 != null && item5.Value == "0" && cmbSortFive.Items.Count > 1)
            {
                categroyStr = "";
            }

            // The result is written to ConfigShopee.CatId, which loadAttributes' V2 calls read.
            ConfigShopee.CatId = DataConvert.ToInt(categroyStr);
            return ConfigShopee.CatId;
        }

        private void btnAddnewTemplate_Click(object sender, EventArgs e)
        {
            // The shop id is the bound Value of cmbShop. A result of 0 (no selection) stops here
            // with a prompt.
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
            // Passes isDel 1 on to the presenter's RefreshTemplate.
            InitCmbTemplate(shop, 1);
        }

        /// <summary>
        /// ShopType 2 uses the V2 path, and every other ShopType uses V1. V1 passes 0 as
        /// RefreshTemplate's last argument, while V2 passes ShopType.
        /// </summary>
        private void InitCmbTemplate(Sys_shop shop, int isDel = 0)
        {
            if (ShopType == 2)
            {
                InitCmbTemplateV2(shop, isDel);
                return;
            }
            InitCmbTemplateV1(shop, isDel);
        }

        private void InitCmbTemplateV1(Sys_shop shop, int isDel = 0)
        {
            IList<Pdd_template> ItemListAll = new System.Collections.Generic.List<Pdd_template>();

            // RefreshTemplate's return value picks the branch: -2 means the data could not be
            // fetched, -1 means no logistics data, 0 means an empty set. Any other value,
            // including ones below -2, goes on to load the stored templates into the combo.
            this._TemplateCount = OrderListPresenter.RefreshTemplate(shop, isDel, 0);
            if (this._TemplateCount == -2) //获取数据失败
            {
                XtraMessageBox.Show("获取数据失败, 请在[配置店铺]重新授权此店铺！");
                return;
            }
            else if (this._TemplateCount == -1) //加载不到虾皮的物流数据
            {
                XtraMessageBox.Show("加载不到虾皮的物流数据,请先确认商家店铺后台[物流设置]中的物流选项是否开启！");
                return;
            }
            else if (this._TemplateCount == 0)
            {
                XtraMessageBox.Show("物流数据为空,请至虾皮后台设置！");
                return;
            }
            else
            {
                ItemListAll = OrderListPresenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), this.ShopType);
                SetCmbTemplate(ItemListAll);
            }
        }

        /// <summary>
        /// Same flow as InitCmbTemplateV1, except for the ShopType argument and the text shown for
        /// -2.
        /// </summary>
        private void InitCmbTemplateV2(Sys_shop shop, int isDel = 0)
        {
            IList<Pdd_template> ItemListAll = new System.Collections.Generic.List<Pdd_template>();

            this._TemplateCount = OrderListPresenter.RefreshTemplate(shop, isDel, ShopType);
            if (this._TemplateCount == -2) // 物流数据获取失败
            {
                XtraMessageBox.Show("物流数据获取失败,请重新授权此商家的店铺！");
                return;
            }
            else if (this._TemplateCount == -1) //加载不到虾皮的物流数据
            {
                XtraMessageBox.Show("加载不到虾皮的物流数据,请先确认商家店铺后台[物流设置]中的物流选项是否开启！");
                return;
            }
            else if (this._TemplateCount == 0) //物流数据为空
            {
                XtraMessageBox.Show("物流数据为空,请至虾皮后台设置！");
                return;
            }
            else
            {
                ItemListAll = OrderListPresenter.getTemplateByShop(DataConvert.ToInt(APIRequest.GetShopAppkey(shop)), APIRequest.GetShopSiteNo(shop), this.ShopType);
                SetCmbTemplate(ItemListAll);
            }
        }

        private void SetCmbTemplate(IList<Pdd_template> ItemListAll)
        {
            // A null or empty list leaves cmbTemplate bound to its previous items.
            if (ItemListAll != null && ItemListAll.Count > 0)
            {
                IList<Bean> items = new System.Collections.Generic.List<Bean>();
                // The first entry, value "0", stands for all templates. The other entries carry
                // the template id as their value.
                var itemTemplateAll = new Bean { Value = "0", Name = "选择全部" };
                items.Add(itemTemplateAll);
                foreach (Pdd_template template in ItemListAll)
                {
                    var item = new Bean { Value = DataConvert.ToString(template.Templateid), Name = template.Templatename };
                    items.Add(item);
                }
                cmbTemplate.DataSource = items;
                cmbTemplate.DisplayMember = "Name";
                cmbTemplate.ValueMember = "Value";
            }
        }

        private void label26_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the description between its original text and a version with a line break after
        /// each ASCII ';'. Full-width '；' is not split. The original is kept in txbDesc.Tag, so
        /// restoring drops any edits made while the split text was shown. Example: "a;b" becomes
        /// "a;\r\nb". An empty description leaves the button text unchanged.
        /// </summary>
        private void btnLineBreak_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button.Text == "根据分号换行")
            {
                this.txbDesc.Tag = this.txbDesc.Text;
                string original = DataConvert.ToString(this.txbDesc.Tag);

                if (!string.IsNullOrEmpty(original))
                {
                    this.txbDesc.Text = original.Replace(";", ";\r\n");
                    this.btnLineBreak.Text = "还原";
                }
            }
            else
            {
                string original = DataConvert.ToString(this.txbDesc.Tag);

                this.txbDesc.Text = original;
                this.btnLineBreak.Text = "根据分号换行";
            }
        }

        /// <summary>
        /// 判断部分规格重复
        /// </summary>
        /// <param name="list"></param>
        /// <param name="specStr"></param>
        /// <returns></returns>
        public bool getSameSpec(List<string> list, string specStr)
        {
            try
            {
                // Compares case-insensitively through ToLower and returns true at the first match.
                // Any exception, such as from a null list or a null entry, ends the search and the
                // method returns false.
                foreach (string str in list)
                {
                    if (str.ToLower() == specStr.ToLower())
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return false;
        }

        #region - 价格加邮费 -
        /// <summary>
        /// 价格加倍和加邮费
        /// </summary>
        /// <param name="price">实际价格</param>
        /// <param name="isUploadPrice">true: 上架价格, false: 转化率设置</param>
        /// <returns></returns>
        public string getPriceRate(string price, bool isUploadPrice = true)
        {
            decimal priceRate = DataConvert.ToDecimal(price);

            // Postage is added first. Any rate other than 1 then replaces the sum with price *
            // Rate: the upload price is figured from the 原价(CNY) cell, which already holds the
            // postage. Example: cell 12, PostFee 2, Rate 1.5 gives 18. With Rate 1 the result is 14.
            if (this.PostFee > 0) //加邮费
            {
                priceRate += PostFee;
            }

            // With isUploadPrice false only the postage is added and Rate is ignored: cell 12 with
            // PostFee 2 gives 14. A PostFee of 0 or less is never added.
            if (isUploadPrice)
            {
                if (this.Rate != 1) //加倍率
                {
                    priceRate = DataConvert.ToDecimal(price) * Rate;
                }
            }
            // "0.##" keeps at most two decimals and drops trailing zeros, so 18.00 becomes "18"
            // and 14.50 becomes "14.5".
            return priceRate.ToString("0.##");
        }

        /// <summary>
        /// 价格加倍和加邮费
        /// </summary>
        /// <param name="sp_sku"></param>
        /// <returns></returns>
        public string getPriceRate(Sp_sku sp_sku)
        {
            decimal priceRate = 0;
            // ShopType 2 returns Discount_price when it is set. Otherwise it returns the price
            // worked out by APIRequest.getPriceDiscountV2 from the shop, the item's discount_rate
            // and the weight text. It returns "" when neither price exists or sp_sku is null.
            // Postage and Rate are not applied here.
            if (this.ShopType == 2)
            {
                string selling_price = "";
                if (sp_sku != null && !string.IsNullOrEmpty(sp_sku.Discount_price))
                {
                    selling_price = sp_sku.Discount_price;
                }
                else if (sp_sku != null && !string.IsNullOrEmpty(sp_sku.Price))
                {
                    selling_price = APIRequest.getPriceDiscountV2(this._Shop, sp_sku.Price, DataConvert.ToDecimal(_item.discount_rate), true, false, this.txbWeight.Text);
                }
                return selling_price;
            }

            // A stored Selling_price wins. Otherwise the same postage/rate rule applies: postage
            // is added, then the sum is multiplied by Rate.
            if (string.IsNullOrEmpty(sp_sku.Selling_price))
            {
                // Example: Price 10, PostFee 2, Rate 1.5 gives (10 + 2) * 1.5 = 18, shown as "18".
                // With Rate 1 the result is "12".
                priceRate = DataConvert.ToDecimal(sp_sku.Price);

                if (this.PostFee > 0) //加邮费
                {
                    priceRate += this.PostFee;
                }

                if (this.Rate != 1) //加倍率
                {
                    priceRate = priceRate * this.Rate;
                }
            }
            else
            {
                // A stored Selling_price is only reformatted: "25.50" becomes "25.5".
                priceRate = DataConvert.ToDecimal(sp_sku.Selling_price);
            }

            return priceRate.ToString("0.##");
        }
        #endregion

        #region - 翻译 -
        /// <summary>
        /// 关键词翻译
        /// </summary>
        public void InitTranlate()
        {
            string rdbTranslateThValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "");
            string rdbTranslateIdValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "");
            string goodNameText = txbGoodName.Text;
            string descText = txbDesc.Text;
            ThreadStart NewThreadStart = new ThreadStart(() =>
            {
                //台湾不用翻译
                if (ShopType < 2 && SiteNo != TaiWan && !_item.CatchUrl.Contains("aliexpress.com"))
                {
                    try
                    {
                        string lang = APIRequest.DictionToLanguage(SiteNo);
                        string name1 = goodNameText;
                        string Desc = descText;

                        //繁体不翻译

                        if (lang != "zh-TW")
                        {
                            // For Indonesian and Thai sites the name goes zh-CN → en → target when
                            // the saved setting is "true" or empty (never saved). Every other site
                            // translates directly from zh-CN to the site language. The result is
                            // passed through GoogleTranslate.getGoodsNameLimit in each case.
                            if (SiteNo.StartsWith("ID") && (rdbTranslateIdValue == "true" || rdbTranslateIdValue == ""))
                            {
                                string temp = translateString(name1, "zh-CN", "en");
                                name1 = GoogleTranslate.getGoodsNameLimit(translateString(temp, "en", "id"), SiteNo);
                            }
                            else if (SiteNo.StartsWith("TH") && (rdbTranslateThValue == "true" || rdbTranslateThValue == ""))
                            {
                                string tempTH = translateString(name1, "zh-CN", "en");
                                name1 = GoogleTranslate.getGoodsNameLimit(translateString(tempTH, "en", "th"), SiteNo);
                            }
                            else
                            {
                                name1 = GoogleTranslate.getGoodsNameLimit(translateString(name1, "zh-CN", lang), SiteNo);
                            }

                            if (!string.IsNullOrEmpty(name1))
                            {
                                // Double quotes are removed and ASCII brackets become full-width
                                // 【】 before the first letter is capitalised.
                                name1 = name1.Replace("\"", "");
                                name1 = name1.Replace("[", "【").Replace("]", "】");
                                RunOnUiThread(delegate { txbGoodName.Text = GoogleTranslate.getUpperFirst(name1); });
                            }

                            // The description is translated only if it still contains Chinese.
                            // getDesc returns escaped "\r\n" text, which is turned back into real
                            // line breaks for the text box.
                            if (GoogleTranslate.HasChineseWord(Desc))
                            {
                                string stemp = getDesc(Desc, "", "").Replace("\\r\\n", "\r\n");
                                if (!string.IsNullOrEmpty(stemp))
                                {
                                    RunOnUiThread(delegate { txbDesc.Text = stemp; });
                                }
                            }
                        }
                        else if (lang.StartsWith("zh-TW"))
                        {
                            // On zh-TW sites nothing is translated. The name and description are
                            // only converted to simplified characters when ToSimplified is set.
                            if (ToSimplified)
                            {
                                //繁转简
                                RunOnUiThread(delegate
                                {
                                    txbGoodName.Text = PDDZhuliUtil.TraditionalToSimplified(name1);
                                    txbDesc.Text = PDDZhuliUtil.TraditionalToSimplified(Desc);
                                });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex);

                        XtraMessageBox.Show("翻译出错:请复制商品链接给客服");
                    }
                }

            });
            Thread thread = new Thread(NewThreadStart);
            thread.Start();
        }

        /// <summary>
        /// 拆解商品描述到下方【标签】
        /// </summary>
        /// <param name="specDefault"></param>
        /// <param name="spec"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public string getDesc(string specDefault, string spec, string tag)
        {
            string lang = APIRequest.DictionToLanguage(SiteNo);
            if (lang == "zh-TW" || ShopType == 2)
            {
                return specDefault;
            }

            if (string.IsNullOrEmpty(specDefault))
            {
                return "";
            }

            string desc = specDefault;
            if (!string.IsNullOrEmpty(specDefault))
            {
                // The text before the first '#' is the body, with spec and a literal "\r\n" put in
                // front of it. Parts from index 19 on are blanked, so only indexes 1 to 18 survive
                // as tags. Blanking the first part makes Join begin with '#'. Example: spec "S",
                // input "body#a#b" gives desc "S\r\nbody" and tag "#a#b".
                string[] descArray = specDefault.Split('#');
                if (descArray.Length > 1)
                {
                    desc = spec + "\\r\\n" + descArray[0]; //拼接规格

                    descArray[0] = "";
                    if (descArray.Length > 19) //添加最多19个标签
                    {
                        for (int i = 19; i < descArray.Length; i++)
                        {
                            descArray[i] = "";
                        }
                    }
                    tag = string.Join("#", descArray);
                }
            }

            desc = desc.Replace("[", "【").Replace("]", "】").Replace("\"", "'");
            // A backslash followed by any character other than '\\', '|', 'r' or 'n' becomes a
            // '/'. Example: "a\b" becomes "a/b", while "\r" and "\n" stay.
            desc = Regex.Replace(desc, @"\\([^\\|r|n])", "/$1");

            if (SiteNo != TaiWan)
            {
                desc = desc.Replace("｛", "【").Replace("｝", "】");

                #region 换行符
                // Real CRLFs and tabs are first written as the literal escapes, then replaced by
                // the tokens "ABCD" and "EFGH" so the translation leaves them alone.
                string temp = desc;
                temp = temp.Replace("\r\n", @"\r\n").Replace("\t", @"\t");
                temp = temp.Replace(@"\r\n", "ABCD");
                temp = temp.Replace(@"\t", "EFGH");
                #endregion

                #region -- 翻译 --
                string rdbTranslateThValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateTh", "rdbTranslateTh", "");
                string rdbTranslateIdValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "rdbTranslateId", "rdbTranslateId", "");
                if (SiteNo.StartsWith("ID") && (rdbTranslateIdValue == "true" || rdbTranslateIdValue == ""))
                {
                    string temp2 = translateString(temp, "zh-CN", "en");
                    temp = translateString(temp2, "en", "id");
                    // lang is set to the final target so the tags below go into the same language
                    // as the body.
                    lang = "id";
                }
                else if (SiteNo.StartsWith("TH") && (rdbTranslateThValue == "true" || rdbTranslateThValue == ""))
                {
                    string temp2 = translateString(temp, "zh-CN", "en");
                    temp = translateString(temp2, "en", "th");
                    lang = "th";
                }
                else
                {
                    temp = translateString(temp, "zh-CN", lang);
                }
                #endregion

                // An empty translation shows "翻译失败" and returns "", so callers keep their current
                // text.
                if (string.IsNullOrEmpty(temp))
                {
                    XtraMessageBox.Show("翻译失败");
                    return "";
                }

                #region 描述的翻译   拼接
                // The tokens are matched case-insensitively when restored. "ABCD" turns back into
                // a real CRLF and "EFGH" into the literal "\t".
                temp = Regex.Replace(temp, "ABCD", "\r\n", RegexOptions.IgnoreCase);
                desc = Regex.Replace(temp, "EFGH", @"\t", RegexOptions.IgnoreCase);

                //↓↓↓ 标签翻译 ↓↓↓
                if (tag != "")
                {
                    // During translation each literal "\t#" separator is replaced by a '|', which
                    // becomes " \t#" again afterwards. Other '#' signs and "\t" texts are removed
                    // before the tags are translated.
                    tag = tag.Replace("\r\n", @"\r\n").Replace("\t", @"\t");
                    tag = tag.Replace(@"\t#", "|").Replace("#", "").Replace(@"\t", "");
                    tag = translateString(tag, "zh-CN", lang);
                    tag = tag.Replace("| ", @" \t#");

                    //翻译成越语标签, 标签还有可能带中文字, 清除
                    tag = GoogleTranslate.DeleteChineseWord(tag).Replace("# ", "");
                    tag = tag.Replace(@"\t_", "").Replace("##", "#");
                    if (!tag.StartsWith("#"))
                    {
                        if (tag.StartsWith(" "))
                        {
                            tag = "#" + tag.Substring(1);
                        }
                        else
                        {
                            tag = "#" + tag;
                        }
                    }
                }
                //↑↑↑ 标签翻译 ↑↑↑
                #endregion
            }

            // The literal text "\ R \\ n" becomes a real newline, which the next line then escapes
            // like every other line break.
            desc = desc.Replace(@"\ R \\ n", System.Environment.NewLine);
            // Every line break ends up as the literal four-character "\r\n", and tabs become the
            // literal "\t". This escaped form is why InitTranlate turns "\\r\\n" back into real
            // breaks.
            desc = desc.Replace("\r", "").Replace("\n", @"\r\n").Replace(@"\ n", @"\r\n").Replace("\t", @"\t");
            desc = desc.Replace("[", "【").Replace("]", "】").Replace(@"\""", "'").Replace("\"", "'");

            #region 虾皮描述默认字符限制: 3000

            var concatVal = desc + tag;

            // Over 2996 characters, the body is cut to 2996 minus the tag length, and a literal
            // "\r\n" (4 characters) plus the tags are appended, giving 3000 characters. Example: a
            // 100-character tag and a 3500-character body give 2896 + 4 + 100 = 3000. Shorter text
            // joins body and tags with no separator.
            if (!string.IsNullOrEmpty(concatVal) && concatVal.Length > 2996) //虾皮描述字符限制大概: 2996
            {
                desc = desc.Substring(0, 2996 - tag.Length); //截取合适的字符
                desc = desc + @"\r\n" + tag;
            }
            else
            {
                desc = concatVal;
            }
            #endregion

            return desc;
        }

        /// <summary>
        /// Weighted length: characters in U+4E00–U+9FBB and the full-width punctuation matched by
        /// isChineseSign count 2, and every other char counts 1. Example: "ab中。" gives 1 + 1 + 2 +
        /// 2 = 6. Null or empty gives 0. The count runs per UTF-16 char, so each half of a
        /// surrogate pair counts 1.
        /// </summary>
        int textCount(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                char[] gb = text.ToCharArray();
                int corint = 0;
                for (int j = 0; j < gb.Length; j++)
                {
                    if (gb[j] >= 0x4e00 && gb[j] <= 0x9fbb)
                        corint += 2;
                    else if (isChineseSign(gb[j]))
                        corint += 2;
                    else
                        corint++;
                }
                return corint;
            }
            else return 0;
        }

        /// <summary>
        /// Matches 21 full-width punctuation marks, including the 【】 that getDesc and InitTranlate
        /// substitute for ASCII brackets, so those count double in textCount.
        /// </summary>
        public static bool isChineseSign(char ch)
        {
            if (ch == '。'
            || ch == '？'
            || ch == '！'
            || ch == '，'
            || ch == '、'
            || ch == '【'
            || ch == '】'
            || ch == '；'
            || ch == '：'
            || ch == '「'
            || ch == '」'
            || ch == '『'
            || ch == '』'
            || ch == '‘'
            || ch == '’'
            || ch == '“'
            || ch == '”'
            || ch == '（'
            || ch == '）'
            || ch == '〔'
            || ch == '〕')
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Runs the same translation as InitTranlate. The text boxes change later, when the worker
        /// thread posts its results.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            InitTranlate();
        }
    }
}
