/*
 * Lets the user set category attributes once and apply them to a whole batch of items. When the
 * form is shown, the first item's shop and category decide the shop type and site. A background
 * thread then fetches that category's attributes into AttributesResponseCurrent, while the UI
 * thread polls that field for up to fifteen seconds and then builds one cmbPropertyControl per
 * attribute in flpProperty. Translation of dropdown entries runs on worker threads that write into
 * the shared _DicProp dictionary. On OK, the filled-in controls become Sp_property records, which
 * are saved through PDDItemPresenter for every item in the batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shopee.ZhuliItem.DbEntity;
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.Common;
using Renrafen.CommonUtil;
using System.Linq;
using Shopee.PDDZhuliItem.View;
using System.Threading;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    public partial class BatchEditPropertyView : XtraForm
    {
        /// <summary>
        /// SDK客户端
        /// </summary>
        private DorteZa.ShopeeClient _spClient;

        /// <summary>
        /// Creates the SDK client on first read from the configured server, key, secret and shop
        /// id, and keeps it afterwards. The attribute loader for shops that are neither type 1 nor
        /// type 2 writes _spClient directly with the shop's own key and does not go through this
        /// property.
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
        /// Cleared when an attribute load starts and set by HasProperty after it has walked the
        /// attribute list.
        /// </summary>
        bool isInitProperty;
        /// <summary>
        /// Holds only the most recently started translation worker; each new start overwrites it.
        /// </summary>
        Thread ThreadGlobalOrder;
        string TaiWan = "TWD";
        //true说明 All access_tokens are invalid
        bool InvalidAccess_token;
        /// <summary>
        /// Guards writes to _DicProp from the translation worker threads. Because it is static,
        /// every instance of this form shares it.
        /// </summary>
        private static readonly object _orderLock = new object();
        /// <summary>
        /// A single translator instance, used through translateString by both the UI thread and the
        /// translation workers.
        /// </summary>
        GoogleTranslate Tranlate = new GoogleTranslate();

        public BatchEditPropertyView()
        {
            this.Icon = ((Icon)Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon);
            InitializeComponent();
        }

        /// <summary>
        /// 所有属性数据
        /// </summary>
        DorteZa.GetAttributesResponse AttributesResponseCurrent = new DorteZa.GetAttributesResponse();

        /// <summary>
        /// Items being edited. showView sets it before the dialog opens, and the Shown handler
        /// reads index 0, so it must hold at least one item.
        /// </summary>
        IList<Sp_pddItem> _itemList;
        /// <summary>
        /// Guards _threadCount. The UI thread raises the count after starting each translation
        /// worker, and each worker lowers it in its finally block.
        /// </summary>
        static object _lockObj = new object();
        /// <summary>
        /// Upper bound on translation workers running at once; the dispatch loop waits while
        /// _threadCount is at this value.
        /// </summary>
        static int MaxThreadCount = 10;
        static int _threadCount = 0;
        /// <summary>
        /// 拼多多商品操作接口
        /// </summary>
        public IPDDItemPresenter PDDItemPresenter { get; set; }

        /// <summary>
        /// 订单接口
        /// </summary>
        public IOrderListPresenter OrderListPresenter { get; set; }

        /// <summary>
        /// 商品属性对象值，用于批量修改时传到此界面上
        /// </summary>
        IList<Sp_property> _itemPropList = new List<Sp_property>();

        //语言字典
        Dictionary<string, string> _DicProp = new Dictionary<string, string>();

        /// <summary>
        /// 1本土,2跨境
        /// </summary>
        public int ShopType { get; set; }
        /// <summary>
        /// 站点编号
        /// </summary>
        public string SiteNo { get; set; }

        /// <summary>
        /// 批量编辑界面初始化
        /// </summary>
        /// <param name="itemList"></param>
        /// <returns></returns>
        public DialogResult showView(IList<Sp_pddItem> itemList)
        {
            // Must be set before ShowDialog, because the Shown handler runs during that call and
            // reads it.
            this._itemList = itemList;
            DialogResult result = ShowDialog();
            return result;
        }

        /// <summary>
        /// Runs on the UI thread once the dialog is visible, so the UI stays blocked while
        /// initProperty polls for attributes.
        /// </summary>
        private void BatchEditPropertyView_Shown(object sender, EventArgs e)
        {
            // Every item is edited against the attributes of the first item's shop and category.
            // The other items' categories only matter on save, where each one is stored per item.
            Sys_shop TempCurrentCountryShop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(_itemList[0].ShopId);
            // 站点
            SiteNo = APIRequest.GetShopSiteNo(TempCurrentCountryShop);
            // 店铺类型
            ShopType = APIRequest.GetShopType(TempCurrentCountryShop);
            // Starts the background fetch and returns at once; initProperty then polls for its
            // result. If the two calls were swapped, the poll would run and time out before any
            // fetch had begun.
            loadAttributes(_itemList[0].ShopId, DataConvert.ToInt(_itemList[0].Cat_id));
            initProperty(_itemList[0].ShopId);
        }

        /// <summary>
        /// 保存类目属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // When the item list is null, nothing is saved but the dialog still closes with OK.
            if (this._itemList != null)
            {
                IList<Sp_property> itemPropertyList = new List<Sp_property>();
                if (flpProperty.Controls != null)
                {
                    // Only children named cmbPropertyControl are read, in the order HasProperty
                    // added them.
                    foreach (Control col in flpProperty.Controls)
                    {
                        if (col.Name == "cmbPropertyControl")
                        {
                            cmbPropertyControl ctl = col as cmbPropertyControl;

                            #region 商品属性设置
                            if (ctl != null && ctl.Property != null)
                            {
                                // With more than one predefined value, the control is read as a
                                // selection whose value comes back as 'vid:text'. Otherwise the
                                // entered text is stored as a free value with vid '0'.
                                if (ctl.Property.values.Count > 1)
                                {
                                    string vaule = ctl.GetValue();
                                    if (!string.IsNullOrEmpty(vaule))
                                    {
                                        // Exactly one colon is required, so a selected text that
                                        // itself contains a colon is not saved. The placeholder
                                        // '0:未选择' (nothing selected) is skipped.
                                        if (vaule.Split(':').Length == 2 && vaule != "0:未选择")
                                        {
                                            string valeUnit = ctl.GetValueUnit();
                                            // A unit code of '0' means no unit was picked. The
                                            // first such control aborts the whole save with a
                                            // message, so no item is saved and the dialog stays
                                            // open.
                                            if (valeUnit == "0")
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show("填写了属性值[" + vaule + "]必须选择单位");
                                                return;
                                            }
                                            Sp_property property = new Sp_property();
                                            property.Itemid = 0;
                                            property.Propertyid = ctl.Property.attribute_id.ToString();
                                            property.Name_alias = ctl.Property.attribute_name;
                                            // Example: for '123*fmt:Red | 红色', Vid is first
                                            // '123*fmt' and then splits into Vid '123' and
                                            // Value_format 'fmt'. Value starts as 'Red | 红色' and
                                            // is cut to 'Red'.
                                            property.Vid = vaule.Split(':')[0];
                                            property.Value = vaule.Split(':')[1];
                                            property.Value_unit = valeUnit;
                                            //匹配vid格式
                                            String[] vidValeArr = property.Vid.Split('*');
                                            if (vidValeArr.Length == 2)
                                            {
                                                property.Vid = vidValeArr[0].Trim();
                                                property.Value_format = vidValeArr[1].Trim();
                                            }
                                            // 匹配实际值
                                            var vaules = property.Value.Split('|');
                                            // Strips a ' | ' suffix, such as the translation the
                                            // click handler puts on option names, so only the text
                                            // before it is stored. A value with more than one '|'
                                            // is kept whole.
                                            if (vaules.Length == 2)
                                            {
                                                property.Value = vaules[0].Trim();
                                            }
                                            // Pid carries the control's lower-cased mandatory flag
                                            // and Remark1 its validation type. Remark2 and Remark3
                                            // are filled per item before saving.
                                            property.Pid = ctl.is_mandatory;
                                            property.Input_type = ctl.Property.input_type;
                                            property.Remark1 = ctl.attribute_type;
                                            property.Remark2 = "";
                                            property.Remark3 = "";
                                            itemPropertyList.Add(property);
                                        }
                                    }
                                }
                                else
                                {
                                    // Value and unit are both read first, because the unit checks
                                    // below apply in both directions.
                                    string vaule = ctl.GetValue();
                                    string valeUnit = ctl.GetValueUnit();
                                    if (!string.IsNullOrEmpty(vaule))
                                    {
                                        if (valeUnit == "0")
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("填写了属性值[" + vaule + "]必须选择单位");
                                            return;
                                        }
                                        Sp_property property = new Sp_property();
                                        property.Itemid = 0;
                                        property.Propertyid = ctl.Property.attribute_id.ToString();
                                        property.Name_alias = ctl.Property.attribute_name;
                                        // Free-text values have no value id, so '0' is stored.
                                        property.Vid = "0";
                                        property.Value = vaule;
                                        property.Value_unit = valeUnit;
                                        property.Pid = ctl.is_mandatory;
                                        property.Input_type = ctl.Property.input_type;
                                        property.Remark1 = ctl.attribute_type;
                                        property.Remark2 = "";
                                        property.Remark3 = "";
                                        itemPropertyList.Add(property);
                                    }
                                    else if (string.IsNullOrEmpty(vaule) && !string.IsNullOrEmpty(valeUnit) && valeUnit != "0")
                                    {
                                        // A unit without a value is also rejected. An empty value
                                        // with no unit, or with unit '0', is simply skipped.
                                        DevExpress.XtraEditors.XtraMessageBox.Show("填写了属性单位[" + valeUnit + "]必须填写属性值");
                                        return;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

                // When no control produced a value, nothing is saved, but the dialog still returns
                // OK.
                if (itemPropertyList.Count > 0)
                {
                    // The same Sp_property objects are reused for every item. Itemid, category
                    // (Remark2) and site number (Remark3) are overwritten before each Save call.
                    foreach (var item in _itemList)
                    {
                        // Each item's own shop is looked up, so items from different shops get
                        // their own site number.
                        Sys_shop TempCurrentCountryShop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(item.ShopId);
                        foreach (var prop in itemPropertyList)
                        {
                            prop.Itemid = item.Id;
                            prop.Remark2 = item.Cat_id;
                            prop.Remark3 = APIRequest.GetShopSiteNo(TempCurrentCountryShop);
                        }
                        PDDItemPresenter.Save(item, null, null, itemPropertyList);
                    }
                }
            }

            // Reached after saving and also when _itemList is null. Validation failures return
            // earlier and leave the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 加载类目属性
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="catId"></param>
        private void loadAttributes(int shopId, int catId)
        {
            // A category id of 0 or less starts no fetch, so AttributesResponseCurrent keeps its
            // previous value for initProperty to poll.
            if (catId > 0)
            {
                // These resets run on the UI thread before the worker starts, so the poll does not
                // see results or a token error left from an earlier load.
                isInitProperty = false;
                AttributesResponseCurrent = new DorteZa.GetAttributesResponse();
                InvalidAccess_token = false;
                ThreadStart threadStart = delegate()
                {
                    // Type 2 shops first call the global item-limit endpoint. Its reply only
                    // serves to detect a bad token and to gate the attribute request.
                    if (ShopType == 2)
                    {
                        DorteZa.V2_Get_global_item_limitResponse responseLimit = OrderListPresenter.V2_Get_global_item_limit(shopId);
                        if (responseLimit.Message != null)
                        {
                            // An invalid or missing access token is recognised only by these two
                            // message substrings. The flag makes initProperty stop polling and ask
                            // for re-authorisation.
                            if (responseLimit.Message.Contains("请求失败,Invalid access_token") || responseLimit.Message.Contains("There is no access_token in query."))
                            {
                                InvalidAccess_token = true;
                            }
                        }
                        if (responseLimit.Response != null)
                        {
                            // Attributes are requested with Chinese ('zh-hans') display names.
                            DorteZa.V2_Get_attributesResponse resatt = OrderListPresenter.V2_Get_attributes(shopId, catId, "zh-hans");
                            if (resatt != null && resatt.Response != null)
                            {
                                if (resatt.Response.Attribute_list != null)
                                {
                                    // Sorted by ascending attribute id, then by Is_mandatory with
                                    // the arguments reversed, so mandatory attributes come before
                                    // optional ones. The panel shows them in this order.
                                    resatt.Response.Attribute_list.Sort(delegate(DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem a, DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem b)
                                    {
                                        int c = a.Attribute_id - b.Attribute_id;
                                        return c;
                                    });
                                    resatt.Response.Attribute_list.Sort(delegate(DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem a, DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem b)
                                    {
                                        return b.Is_mandatory.CompareTo(a.Is_mandatory);
                                    });
                                    // Each entry is copied field by field into the AttributesItem
                                    // shape that HasProperty and the controls read. is_mandatory
                                    // becomes a string, which is later compared to 'true' ignoring
                                    // case.
                                    AttributesResponseCurrent.attributes = new List<DorteZa.AttributesItem>();
                                    for (int j = 0; j < resatt.Response.Attribute_list.Count; j++)
                                    {
                                        DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem mm = resatt.Response.Attribute_list[j];
                                        DorteZa.AttributesItem ii = new DorteZa.AttributesItem();
                                        ii.attribute_id = mm.Attribute_id;
                                        ii.attribute_name = mm.Display_attribute_name;
                                        ii.attribute_type = mm.Input_validation_type;
                                        ii.format_type = mm.Format_type;
                                        ii.input_type = mm.Input_type;
                                        ii.is_mandatory = DataConvert.ToString(mm.Is_mandatory);
                                        ii.unit_list = mm.Attribute_unit;
                                        // A null value list becomes an empty list, so values is
                                        // never null for attributes from this path.
                                        List<DorteZa.Attributes_options> valueList = new List<DorteZa.Attributes_options>();
                                        if (mm.Attribute_value_list != null)
                                        {
                                            foreach (var item in mm.Attribute_value_list)
                                            {
                                                DorteZa.Attributes_options op = new DorteZa.Attributes_options();
                                                op.Value_id = item.Value_id;
                                                op.Original_value_name = item.Original_value_name;
                                                op.Display_value_name = item.Display_value_name;
                                                op.Value_unit = item.Value_unit;
                                                valueList.Add(op);
                                            }
                                        }
                                        ii.values = valueList;
                                        AttributesResponseCurrent.attributes.Add(ii);
                                    }
                                    // Returning ends the worker. If any step above yields null,
                                    // the worker also ends without setting attributes, and
                                    // initProperty times out after fifteen seconds without
                                    // building controls.
                                    return; //如果拿到数据，结束
                                }
                            }
                        }
                    }
                    else if (ShopType == 1)
                    {
                        // Type 1 shops use the V21 item-limit endpoint instead; everything after
                        // it matches the type 2 branch.
                        DorteZa.V21_Get_item_limitResponse responseLimit = OrderListPresenter.V21_Get_item_limit(shopId);
                        if (responseLimit.Message != null)
                        {
                            if (responseLimit.Message.Contains("请求失败,Invalid access_token") || responseLimit.Message.Contains("There is no access_token in query."))
                            {
                                InvalidAccess_token = true;
                            }
                        }
                        if (responseLimit.Response != null)
                        {
                            DorteZa.V2_Get_attributesResponse resatt = OrderListPresenter.V2_Get_attributes(shopId, catId, "zh-hans");
                            if (resatt != null && resatt.Response != null)
                            {
                                if (resatt.Response.Attribute_list != null)
                                {
                                    resatt.Response.Attribute_list.Sort(delegate(DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem a, DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem b)
                                    {
                                        int c = a.Attribute_id - b.Attribute_id;
                                        return c;
                                    });
                                    resatt.Response.Attribute_list.Sort(delegate(DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem a, DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem b)
                                    {
                                        return b.Is_mandatory.CompareTo(a.Is_mandatory);
                                    });
                                    AttributesResponseCurrent.attributes = new List<DorteZa.AttributesItem>();
                                    for (int j = 0; j < resatt.Response.Attribute_list.Count; j++)
                                    {
                                        DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem mm = resatt.Response.Attribute_list[j];
                                        DorteZa.AttributesItem ii = new DorteZa.AttributesItem();
                                        ii.attribute_id = mm.Attribute_id;
                                        ii.attribute_name = mm.Display_attribute_name;
                                        ii.attribute_type = mm.Input_validation_type;
                                        ii.format_type = mm.Format_type;
                                        ii.input_type = mm.Input_type;
                                        ii.is_mandatory = DataConvert.ToString(mm.Is_mandatory);
                                        ii.unit_list = mm.Attribute_unit;
                                        List<DorteZa.Attributes_options> valueList = new List<DorteZa.Attributes_options>();
                                        if (mm.Attribute_value_list != null)
                                        {
                                            foreach (var item in mm.Attribute_value_list)
                                            {
                                                DorteZa.Attributes_options op = new DorteZa.Attributes_options();
                                                op.Value_id = item.Value_id;
                                                op.Original_value_name = item.Original_value_name;
                                                op.Display_value_name = item.Display_value_name;
                                                op.Value_unit = item.Value_unit;
                                                valueList.Add(op);
                                            }
                                        }
                                        ii.values = valueList;
                                        AttributesResponseCurrent.attributes.Add(ii);
                                    }
                                    return; //如果拿到数据，结束
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other shop type uses the older SDK request with the shop's Appkey,
                        // and this replaces the cached client in _spClient.
                        Sys_shop TempCurrentCountryShop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
                        DorteZa.GetAttributesRequest attributesRequest = new DorteZa.GetAttributesRequest();
                        attributesRequest.category_id = DataConvert.ToString(catId);
                        _spClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, TempCurrentCountryShop.Appkey);
                        AttributesResponseCurrent = this._spClient.Execute(attributesRequest);
                        // Up to two retries follow the first attempt, three calls in all, stopping
                        // at the first reply that has attributes.
                        if (AttributesResponseCurrent == null || AttributesResponseCurrent.attributes == null)
                        {
                            //重试
                            for (int i = 0; i < 2; i++)
                            {
                                AttributesResponseCurrent = this._spClient.Execute(attributesRequest);
                                if (AttributesResponseCurrent != null && AttributesResponseCurrent.attributes != null)
                                {
                                    break; //当获取到属性后，跳出重试
                                }
                            }
                            // An 'invalid category' reply is reported to the user, matched
                            // ignoring case. Other failures show no message and leave initProperty
                            // to time out.
                            if (AttributesResponseCurrent != null && !string.IsNullOrEmpty(AttributesResponseCurrent.Msg))
                            {
                                if (AttributesResponseCurrent.Msg.ToLower().IndexOf("invalid category", StringComparison.OrdinalIgnoreCase) > -1)
                                { //当前类目无效的提示
                                    DevExpress.XtraEditors.XtraMessageBox.Show("当前选择的类目无效, 请刷新类目后再选择类目");
                                }
                            }
                        }
                    }
                };
                // A new Thread is a foreground thread by default, so this fetch keeps running even
                // if the dialog closes first.
                new Thread(threadStart).Start();
            }
        }

        //用于初始化属性
        private void initProperty(int shopId)
        {
            labProp.Text = "属性正在加载中...";
            labProp.Visible = true;
            // DoEvents lets the label paint before the UI thread blocks in the polling loop below.
            Application.DoEvents();

            int catid = 12;
            if (catid > 0)
            {
                // Existing controls are removed so that a reload does not duplicate them.
                flpProperty.Controls.Clear();
                // Up to 30 checks, 500 ms apart, about fifteen seconds in all. The UI thread
                // sleeps between checks, so the form does not repaint or respond meanwhile.
                for (int i = 0; i < 30; i++) //进行30次查询，每次500毫秒
                {
                    // The token error is checked before the results, so it takes priority when
                    // both are set.
                    if (InvalidAccess_token)
                    {
                        labProp.Visible = false;
                        DevExpress.XtraEditors.XtraMessageBox.Show("属性数据获取失败,当前店铺授权码失效,请重新授权");
                        return;
                    }
                    // Controls are built as soon as the attributes list exists. If it never
                    // appears, the loop ends without a message and the panel stays empty.
                    if (AttributesResponseCurrent != null && AttributesResponseCurrent.attributes != null)
                    {
                        HasProperty(DataConvert.ToString(catid), shopId);
                        break;
                    }
                    Thread.Sleep(500);
                }
            }
            // Pre-fills controls: saved values from _itemPropList are matched by attribute id, and
            // mandatory attributes with no saved value get a default.
            if (_itemPropList != null && flpProperty.Controls != null)//属性明细初始化
            {
                foreach (Control col in flpProperty.Controls)
                {
                    if (col.Name == "cmbPropertyControl")
                    {
                        cmbPropertyControl ctl = col as cmbPropertyControl;
                        #region 创建属性
                        if (ctl != null && ctl.Property != null)
                        {
                            bool flag = false;
                            foreach (Sp_property prop in _itemPropList)
                            {
                                //相同的属性ID
                                if (ctl.Property.attribute_id.ToString() == prop.Propertyid)
                                {
                                    ctl.SetPropertyValue(prop);
                                    flag = true;
                                    break;
                                }
                            }
                            //当属性为空，且为必填项
                            if (!flag && ctl.Property.is_mandatory.ToLower() == "true")
                            {
                                //设置默认值为第一个，且品牌除外，因为品牌添加为market即非自主品牌，默认会报错
                                if (ctl.Property.values.Count > 1 && !ctl.is_brand)
                                {
                                    if (!string.IsNullOrEmpty(ctl.Property.values[0].Original_value_name))
                                    {
                                        ctl.SetPropertyValue(ctl.Property.values[0].Value_id, ctl.Property.values[0].Original_value_name, "");
                                    }
                                    else
                                    {
                                        ctl.SetPropertyValue(ctl.Property.values[0].Value_id, ctl.Property.values[0].original_value, "");
                                    }

                                }
                                else if (ctl.Property.options.Count > 1)
                                {
                                    if (ctl.Property.options.Contains("NoBrand"))
                                    {
                                        ctl.SetPropertyValue(0, "NoBrand", "");
                                    }
                                    else if (ctl.Property.options.Contains("Nobrand"))
                                    {
                                        ctl.SetPropertyValue(0, "Nobrand", "");
                                    }
                                    else if (ctl.Property.options.Contains("No Brand"))
                                    {
                                        ctl.SetPropertyValue(0, "No Brand", "");
                                    }
                                    else if (ctl.Property.options.Contains("No brand"))
                                    {
                                        ctl.SetPropertyValue(0, "No brand", "");
                                    }
                                    else if (ctl.Property.options.Contains("no brand"))
                                    {
                                        ctl.SetPropertyValue(0, "no brand", "");
                                    }
                                    else
                                    {
                                        ctl.SetPropertyValue(0, ctl.Property.options[0], "");
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            // Hidden here on the normal path; the token-error return hides the label itself before
            // showing its message.
            labProp.Text = "";
            labProp.Visible = false;
        }

        /// <summary>
        /// 初始化类目属性控件
        /// </summary>
        /// <param name="CateId"></param>
        public void HasProperty(string CateId, int shopid)
        {
            // nums counts every attribute visited, whether or not it gets a control, and is passed
            // to InitCmb as the running position.
            int nums = 0;
            if (AttributesResponseCurrent != null && AttributesResponseCurrent.attributes != null)
            {
                string tempLanguage = "en";
                if (tempLanguage == "zh-TW")
                {
                    tempLanguage = "zh-hans";
                }

                bool isTranslateProp = false;
                string strAllPropName = "";
                foreach (var item in AttributesResponseCurrent.attributes)
                {
                    strAllPropName += item.attribute_name + " , ";
                }
                strAllPropName = strAllPropName.Trim().TrimEnd(',');
                string[] strArrPropName = strAllPropName.Split(new string[] { ",", "，", "、" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArrPropName.Count() == AttributesResponseCurrent.attributes.Count)
                {
                    isTranslateProp = true;
                }
                isTranslateProp = false;
                foreach (var item in AttributesResponseCurrent.attributes)
                {
                    nums++;
                    string input_type = item.input_type;
                    string is_mandatory = item.is_mandatory.ToLower();
                    string attribute_type = item.attribute_type;

                    //下拉选择
                    if (input_type == "COMBO_BOX" || input_type == "DROP_DOWN" || input_type == "MULTIPLE_SELECT" || input_type == "MULTIPLE_SELECT_COMBO_BOX")
                    {
                        // Selection attributes become dropdown controls only when they have at
                        // least one value and the first value is not the 'Updating' placeholder.
                        // Otherwise the attribute gets no control at all.
                        if (item.values != null && item.values.Count > 0 && item.values[0].Display_value_name != "Updating")
                        {
                            cmbPropertyControl cmbControl = new cmbPropertyControl();
                            // Only dropdown controls get the click handler, which is where option
                            // names may be translated.
                            cmbControl.ClickHandle += cmbControl_ClickHandle;
                            cmbControl.cat_id = CateId;
                            cmbControl.shopId = shopid;

                            string attribute_name = item.attribute_name;
                            //属性字典转换
                            if (isTranslateProp)
                            {
                                attribute_name = attribute_name + " | " + strArrPropName[nums];
                            }

                            // The '*' marker follows DataConvert.ToBoolean of the raw is_mandatory
                            // text, while the control stores the lower-cased string.
                            if (DataConvert.ToBoolean(item.is_mandatory))
                            {
                                cmbControl.SetPropertyName(attribute_name, "*");
                            }
                            else
                            {
                                cmbControl.SetPropertyName(attribute_name, "");
                            }
                            //部分类目品牌必填 月次查非自主品牌无法打上标记
                            if (attribute_name.IndexOf("Brand", StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                // A name containing 'Brand', ignoring case, marks the control so
                                // that both the default-value step and the translation step leave
                                // it alone.
                                cmbControl.is_brand = true;
                            }
                            cmbControl.is_mandatory = is_mandatory;
                            cmbControl.attribute_type = attribute_type;
                            cmbControl.Property = item; //对控件赋值属性元素
                            cmbControl.InitCmb(nums, tempLanguage); //生成属性选项
                            flpProperty.Controls.Add(cmbControl);
                        }
                    }//输入框
                    else if (input_type == "TEXT_FILED")
                    {
                        // Attributes of input type TEXT_FILED get the same control type, with a
                        // unit selector filled from unit_list instead of options. Input types that
                        // match neither test get no control.
                        cmbPropertyControl txtControl = new cmbPropertyControl();
                        txtControl.cat_id = CateId;
                        txtControl.shopId = shopid;
                        string attribute_name = item.attribute_name;
                        //属性字典转换
                        if (isTranslateProp)
                        {
                            attribute_name = attribute_name + " | " + strArrPropName[nums];
                        }

                        if (DataConvert.ToBoolean(item.is_mandatory))
                        {
                            txtControl.SetPropertyName(attribute_name, "*");
                        }
                        else
                        {
                            txtControl.SetPropertyName(attribute_name, "");
                        }
                        txtControl.is_mandatory = is_mandatory;
                        txtControl.attribute_type = attribute_type;
                        txtControl.Property = item; //对控件赋值属性元素
                        txtControl.unit_list = item.unit_list;
                        txtControl.InitCmbUnitList();
                        flpProperty.Controls.Add(txtControl);
                    }
                }
                if (AttributesResponseCurrent.attributes.Count == nums)
                {
                    isInitProperty = true;
                }
            }
        }

        /// <summary>
        /// 选择变动时如果有属性控件，获取属性列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parentCol"></param>
        void cmbControl_ClickHandle(object sender, object parentCol, EventArgs e)
        {
            // Raised by a dropdown control with the combo box as sender and the property control
            // as parentCol. It may replace the combo's items with 'name | Chinese translation'
            // pairs.
            cmbPropertyControl col = parentCol as cmbPropertyControl;
            ComboBox cmb = sender as ComboBox;
            if (col != null && cmb != null)
            {
                int cmbSelectIndex = cmb.SelectedIndex;
                // The second item is sampled because the first is the '未选择' placeholder. A '|' in
                // its name means the list already carries translations, and a 'No Brand' list is
                // left alone.
                Bean bean = cmb.Items.Count > 1 ? cmb.Items[1] as Bean : null;

                if (this.ShopType<0 && cmb.Items.Count > 2 && bean !=null && !bean.Name.Contains("|") && !bean.Name.Contains("No Brand") & this.SiteNo != "" && !col.is_brand)
                {
                    // The source language comes from the site number; the target is always 'zh'.
                    string fromLanguage = APIRequest.DictionToLanguageCategory(this.SiteNo);

                    IList<Renrafen.CommonUtil.Bean> _list = new List<Bean>();
                    List<string> textList = new List<string>();
                    foreach (Bean be in cmb.Items)
                    {
                        textList.Add(be.Name);
                    }

                    //计算长度能被10整除的循环次数
                    int foldCount = cmb.Items.Count / 10;
                    //剩余的只要大于0循环次数加1
                    if (cmb.Items.Count % 10 != 0)
                    {
                        foldCount++;
                    }
                    // Reset before dispatch. The counter is static, so it is shared with any other
                    // instance running this loop.
                    _threadCount = 0;
                    if (foldCount > 1 && textList.Count > 0)
                    {
                        for (int i = 0; i < foldCount; i++)
                        {
                            List<string> temp = new List<string>(textList);
                            // Slice 0 keeps items 0-9, middle slice i keeps items i*10 to i*10+9,
                            // and the last slice keeps the final ten. With 25 items that gives
                            // 0-9, 10-19 and 15-24. The overlap is harmless because
                            // GetPropTranslate skips names already in _DicProp.
                            if (i == 0)
                            {
                                temp.RemoveRange(10, textList.Count - 10);
                            }
                            else if (i == foldCount - 1)
                            {
                                temp.RemoveRange(0, textList.Count - 10);
                            }
                            else
                            {
                                int j = i * 10 + 10;
                                // For a middle slice, j is at most (foldCount - 1) * 10, which is
                                // below the item count, so this test always holds.
                                if (j < textList.Count)
                                {
                                    temp.RemoveRange(j, textList.Count - j);
                                    temp.RemoveRange(0, i * 10);
                                }
                            }

                            //等待空闲线程
                            while (_threadCount >= MaxThreadCount)
                            {
                                // DoEvents keeps the form responsive while waiting for a free
                                // slot, so other handlers can run during this wait.
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }

                            // Each worker captures its own temp slice, because temp is declared
                            // inside the loop body.
                            ThreadStart threadStart = delegate()
                            {
                                try
                                {
                                    GetPropTranslate(temp, fromLanguage);
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteLog(ex);
                                }
                                finally
                                {
                                    // The counter is lowered in finally so that a failed
                                    // translation still frees its slot.
                                    lock (_lockObj)
                                    {
                                        _threadCount--;
                                    }
                                    Thread.CurrentThread.Abort();
                                }
                            };
                            ThreadGlobalOrder = new Thread(threadStart);
                            // Background threads do not keep the process alive if the application
                            // exits during translation.
                            ThreadGlobalOrder.IsBackground = true;
                            ThreadGlobalOrder.Start();
                            // The count is raised after Start, under the same lock the workers
                            // use.
                            lock (_lockObj)
                            {
                                _threadCount++;
                            }
                        }
                        //等待所有线程结束再往下执行
                        while (_threadCount > 0)
                        {
                            // Waits here, pumping messages, until every worker has lowered the
                            // counter, so _DicProp is complete before it is read.
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }

                        // Rebuilds the list from _DicProp. Translated names become 'name |
                        // translation', a name that translates to '未选择' keeps only that text, and
                        // names with no entry stay unchanged.
                        foreach (Bean item in cmb.Items)
                        {
                            if (_DicProp.ContainsKey(item.Name))
                            {
                                string strVal = _DicProp.FirstOrDefault(q => q.Key == item.Name).Value;
                                if (strVal != "")
                                {
                                    Bean g = new Bean();
                                    if (strVal != "未选择")
                                    {
                                        g.Name = item.Name + " | " + strVal;
                                    }
                                    else
                                    {
                                        g.Name = "未选择";
                                    }
                                    g.Value = item.Value;
                                    _list.Add(g);
                                }
                            }
                            else
                            {
                                //获取不到名称的情况
                                Bean b = new Bean();
                                b.Name = item.Name;
                                b.Value = item.Value;
                                _list.Add(b);
                            }
                        }
                    }
                    else
                    {
                        // With ten or fewer items the translation runs one item at a time on the
                        // UI thread. A "未选择" entry takes the place of the first entry, and items
                        // whose translation is empty keep their plain name.
                        Bean q = new Bean();
                        q.Name = "未选择";
                        q.Value = "0";
                        _list.Add(q);

                        foreach (Bean item in cmb.Items.Cast<Bean>().Skip(1))
                        {
                            string strVal = translateString(item.Name, fromLanguage, "zh");
                            Bean g = new Bean();
                            g.Name = strVal != "" ? item.Name + " | " + strVal : item.Name;
                            g.Value = item.Value;
                            _list.Add(g);
                        }
                    }
                    // Binding the new list replaces the items. Both branches keep the original
                    // order and count, so restoring the saved index keeps the same entry selected.
                    cmb.DataSource = _list;
                    cmb.DisplayMember = "Name";
                    cmb.ValueMember = "Value";
                    cmb.SelectedIndex = cmbSelectIndex;
                }
            }
        }

        //获取属性翻译
        private void GetPropTranslate(List<string> list, string fromLanguage)
        {
            // Translates one slice on a worker thread. Empty results are dropped, and only the
            // first translation stored for a name is kept, checked under _orderLock.
            for (int i = 0; i < list.Count; i++)
            {
                string temp = translateString(list[i], fromLanguage, "zh");
                if (temp != "")
                {
                    lock (_orderLock)
                    {
                        if (!_DicProp.ContainsKey(list[i]))
                        {
                            _DicProp.Add(list[i], temp);
                        }
                    }
                }
            }
        }

        //翻译一组
        public string translateString(string text, string fl, string tl)
        {
            // Both the UI thread and the translation workers reach the shared GoogleTranslate
            // instance through this one method.
            string temp = Tranlate.translateString(text, fl, tl);

            return temp;
        }

        /// <summary>
        /// 取消属性编辑时返回空对象，供调用者判断取消动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Designer also sets this button's DialogResult to Cancel and makes it the form's
            // CancelButton, so Esc ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 限制只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 8 is backspace and 48-57 are the digits '0' to '9'. Marking any other key
            // Handled stops it from being typed.
            if (e.KeyChar != 8 && (e.KeyChar < 48 || e.KeyChar > 57))
            {
                e.Handled = true;
            }
        }
    }
}
