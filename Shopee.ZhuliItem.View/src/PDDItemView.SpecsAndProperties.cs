/*
 * Fills the product-edit form from the stored SKU and property lists. initSellPro reads the first
 * SKU's Spec string to choose no spec, one spec or two specs, ticks the matching radio button and
 * picks spec names in the spec combo boxes. It then creates a text box per spec value and copies
 * stock, prices, seller code, image and on-sale flag into dgvSellPro rows. After that it starts
 * threads that load SKU images in blocks of 50 rows, and, depending on site and target language,
 * translates spec values on worker threads or converts them to traditional characters.
 * initProperty waits for the category attribute response, lets HasProperty build one
 * cmbPropertyControl per supported attribute, then fills saved or default values.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using PDDZHULISDK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Shopee.PDDZhuliItem.View;
using DorteZa;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        #region initSellPro初始化规格

        /// <summary>
        /// Spec strings take the form "name:value" for one spec and "name:value;name:value" for
        /// two, and only the first SKU decides the layout; e.g. "颜色:A;尺码:L" splits into two parts
        /// and gives TWOSPEC. When _itemSkuList is null or empty, spectype stays empty, no branch
        /// runs, and only the image-thread and translation steps at the end execute.
        /// </summary>
        private void initSellPro()
        {
            string spectype = "";
            if (_itemSkuList != null && _itemSkuList.Count > 0)
            {
                if (string.IsNullOrEmpty(_itemSkuList[0].Spec))
                {
                    spectype = "NOSPEC";
                }
                else
                {
                    // Any Spec without ';' counts as one spec, however many ':' it holds.
                    if (_itemSkuList[0].Spec.Split(';').Length == 1)
                    {
                        spectype = "ONESPEC";
                    }
                    else
                    {
                        spectype = "TWOSPEC";
                    }
                }
            }
            #region 无规格
            if (spectype == "NOSPEC")
            {
                rdbNoSpec.Checked = true;
                // The grid is rebuilt here with one row per SKU; unlike the spec branches, no text
                // boxes are created and no rows are matched by value.
                dgvSellPro.Rows.Clear();
                foreach (Sp_sku item in _itemSkuList)
                {
                    int index = dgvSellPro.Rows.Add();
                    dgvSellPro.Rows[index].Cells["库存"].Value = item.Quantity_delta;
                    dgvSellPro.Rows[index].Cells["团购价"].Value = item.Multi_price;
                    dgvSellPro.Rows[index].Cells["原价(CNY)"].Value = getPriceRate(item.Price, false);
                    dgvSellPro.Rows[index].Cells[DiscountPriceNameOld].Value = getPriceRate(item);
                    dgvSellPro.Rows[index].Cells["商家编码"].Value = item.out_sku_sn;

                    // A local file path is tried first; otherwise a value starting with "http" is
                    // downloaded synchronously. The image is scaled into a new 40x40 Bitmap so the
                    // source can be disposed at once, while the path or URL stays in the cell Tag.
                    // Any other value leaves the image cell empty.
                    if (File.Exists(item.Thumb_url))
                    {
                        Image image = Image.FromFile(item.Thumb_url);
                        dgvSellPro.Rows[index].Cells["sku图"].Tag = item.Thumb_url;
                        dgvSellPro.Rows[index].Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));
                        image.Dispose();
                    }
                    else if (item.Thumb_url.IndexOf("http") == 0)
                    {
                        WebResponse webResponse = System.Net.WebRequest.Create(item.Thumb_url).GetResponse();
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            Image image = Image.FromStream(stream);
                            dgvSellPro.Rows[index].Cells["sku图"].Tag = item.Thumb_url;
                            dgvSellPro.Rows[index].Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));
                            image.Dispose();
                        }
                    }

                    // Only the exact string "1" means on sale; every other value gives false.
                    dgvSellPro.Rows[index].Cells["是否上架"].Value = (item.Is_onsale == "1" ? true : false);
                }
            }
            #endregion

            #region 一种规格
            else if (spectype == "ONESPEC")
            {
                rdbOneSpec.Checked = true;
                // The spec name is the text before the first ':', e.g. "颜色:A" gives "颜色".
                string tempAttrib = _itemSkuList[0].Spec.Split(':')[0];
                string specAttrib = "";
                // Candidate spec names come from the comma-separated PDD specValue setting in
                // AppConfig; an empty setting falls back to the built-in list.
                string strVal = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
                if (string.IsNullOrEmpty(strVal))
                {
                    strVal = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
                }
                //先全部匹配，如果无则再模糊匹配
                foreach (string str in strVal.Split(',')) 
                {
                    if (tempAttrib == str) 
                    {
                        specAttrib = str;
                        break;
                    }
                }
                // Second pass matches by substring, so the first list entry found inside the SKU's
                // name wins and list order decides ties; e.g. "主要颜色" has no exact match but
                // contains "颜色".
                if (string.IsNullOrEmpty(specAttrib))
                {
                    foreach (string str in strVal.Split(','))
                    {
                        if (tempAttrib.IndexOf(str)>=0)
                        {
                            specAttrib = str;
                            break;
                        }
                    }
                }
                // With no match at all, the spec is treated as 颜色 (colour).
                if(string.IsNullOrEmpty(specAttrib))
                {
                    specAttrib = "颜色";
                }
                // The selection changes only if cmbFirstSpec.Items holds a Bean with exactly that
                // Name; otherwise the combo box keeps its current item.
                foreach (Bean bean in cmbFirstSpec.Items)
                {
                    if (bean.Name == specAttrib)
                    {
                        cmbFirstSpec.SelectedItem = bean;
                        break;
                    }
                }
                foreach (Sp_sku item in _itemSkuList)
                {
                    // SKUs whose Spec does not split into exactly two parts on ':' get neither a
                    // text box nor row values.
                    if (item.Spec.Split(':').Length == 2)
                    {
                        // One box per SKU, with no de-duplication, unlike the two-spec branch. The
                        // Tag takes the num field, which goes up once per box in both spec
                        // branches. Handlers are attached before Text is set, so txb_TextChanged
                        // also runs for the initial value.
                        TextBox txb = new TextBox();
                        txb.Width = 250;
                        txb.Tag = "spec1" + num;
                        num++;
                        flpFirstSpec.Controls.Add(txb);

                        txb.TextChanged += new EventHandler(txb_TextChanged);
                        txb.MouseDoubleClick += new MouseEventHandler(txb_MouseDoubleClick);
                        txb.Text = toSimplified(item.Spec.Split(':')[1]);//设置输入的文本
                    }
                    if (item.Spec.Split(':').Length == 2)
                    {
                        //找到对应的链接，填充商品默认值
                        foreach (DataGridViewRow r in dgvSellPro.Rows)
                        {
                            if (r.IsNewRow)
                            {
                                return;
                            }
                            if (DataConvert.ToString(r.Cells["规格一"].Value) == item.Spec.Split(':')[1])
                            {
                                r.Cells["库存"].Value = item.Quantity_delta;
                                r.Cells["团购价"].Value = item.Multi_price;
                                r.Cells["原价(CNY)"].Value = getPriceRate(item.Price, false);
                                r.Cells[DiscountPriceNameOld].Value = getPriceRate(item);
                                r.Cells["商家编码"].Value = item.out_sku_sn;
                                // The image is not loaded in this branch; only its URL goes into
                                // the cell Tag, with ToolTipText set to "0".
                                r.Cells["sku图"].ToolTipText = "0";
                                r.Cells["sku图"].Tag = item.Thumb_url;
                                r.Cells["是否上架"].Value = (item.Is_onsale == "1" ? true : false);
                                // The row Tag keeps the SKU object that filled it.
                                r.Tag = item;
                            }
                        }
                    }
                }
            }
            #endregion

            #region 两种规格
            else if (spectype == "TWOSPEC")
            {
                rdbTwoSpec.Checked = true;
                string strVal = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
                if (string.IsNullOrEmpty(strVal))
                {
                    strVal = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
                }
                string newSpecOne = "";
                string newSpecSecond = "";
                //获取商品规格
                string[] itemSpecs = _itemSkuList[0].Spec.Split(';');
                // Exact pass: each list entry is compared with the first name and, only if that
                // fails, with the second; there is no break, so a later matching entry replaces an
                // earlier one.
                foreach (string list_spec in strVal.Split(',')) 
                {
                    if (itemSpecs[0].Split(':')[0] == list_spec)//第一个规格
                    {
                        newSpecOne = list_spec;
                    }
                    else if (itemSpecs[1].Split(':')[0] == list_spec)
                    {
                        newSpecSecond = list_spec;
                    }
                }
                // The substring pass runs only when a name is still empty. It searches the whole
                // "name:value" text, so a word inside the value can match too, and a name already
                // set keeps its value.
                if (string.IsNullOrEmpty(newSpecOne) || string.IsNullOrEmpty(newSpecSecond))
                {
                    foreach (string list_spec in strVal.Split(','))
                    {
                        if (string.IsNullOrEmpty(newSpecOne) && itemSpecs[0].IndexOf(list_spec) >= 0)
                        {
                            newSpecOne = list_spec;
                        }
                        else if (string.IsNullOrEmpty(newSpecSecond) && itemSpecs[1].IndexOf(list_spec) >= 0)
                        {
                            newSpecSecond = list_spec;
                        }
                    }    
                }
                // Last fallback keys on the character 色 anywhere in the first part: if it is
                // present, the names become 颜色 then 尺码, and if not, 尺码 then 颜色. Only names still
                // empty are filled; e.g. "色系:A" with no earlier hit gives 颜色 and 尺码.
                if (string.IsNullOrEmpty(newSpecOne) || string.IsNullOrEmpty(newSpecSecond))
                {
                    if (itemSpecs[0].IndexOf("色") >= 0)
                    {
                        if (string.IsNullOrEmpty(newSpecOne))
                        {
                            newSpecOne = "颜色";
                        }
                        if (string.IsNullOrEmpty(newSpecSecond))
                        {
                            newSpecSecond = "尺码";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(newSpecOne))
                        {
                            newSpecOne = "尺码";
                        }
                        if (string.IsNullOrEmpty(newSpecSecond))
                        {
                            newSpecSecond = "颜色";
                        }
                    }
                }
                // Two equal names would clash, so both are reset to 尺码 and 颜色, dropping the
                // earlier picks.
                if (newSpecOne == newSpecSecond)
                {
                    newSpecOne = "尺码";
                    newSpecSecond = "颜色";
                }
                foreach (Bean bean in cmbFirstSpec.Items)
                {
                    if (bean.Name == newSpecOne)
                    {
                        cmbFirstSpec.SelectedItem = bean;
                        break;
                    }
                }
                foreach (Bean bean in cmbSecondSpec.Items)
                {
                    if (bean.Name == newSpecSecond)
                    {
                        cmbSecondSpec.SelectedItem = bean;
                        break;
                    }
                }
                // listOne and listSecond keep distinct values in first-seen order, so a value gets
                // a single box however many SKUs use it. E.g. SKUs A;L, A;M and B;L give first
                // boxes A, B and second boxes L, M.
                List<string> listOne = new List<string>();
                List<string> listSecond = new List<string>();
                foreach (Sp_sku item in _itemSkuList)
                {
                    string[] specs = item.Spec.Split(';');
                    if (specs.Length == 2)
                    {
                        string specOne = specs[0].Split(':')[1];
                        string specTwo = specs[1].Split(':')[1];
                        if (!listOne.Contains(specOne))
                        {
                            listOne.Add(specOne);
                            TextBox txbOne = new TextBox();
                            txbOne.Width = 250;
                            // spec1 and spec2 boxes draw from the same num counter, so numbers are
                            // unique across both panels but not consecutive within one.
                            txbOne.Tag = "spec1" + num;                            
                            num++;
                            txbOne.TextChanged += new EventHandler(txb_TextChanged);
                            txbOne.MouseDoubleClick += new MouseEventHandler(txb_MouseDoubleClick);
                            // Text is set before the box joins flpFirstSpec, the reverse of the
                            // one-spec branch; in both branches the handlers are attached first.
                            txbOne.Text = toSimplified(specOne);//设置输入的文本
                            flpFirstSpec.Controls.Add(txbOne);
                        }
                        if (!listSecond.Contains(specTwo))
                        {
                            listSecond.Add(specTwo);
                            TextBox txbSecond = new TextBox();
                            txbSecond.Width = 250;
                            txbSecond.Tag = "spec2" + num;
                            num++;

                            txbSecond.TextChanged += new EventHandler(txb_TextChanged);
                            txbSecond.MouseDoubleClick += new MouseEventHandler(txb_MouseDoubleClick);
                            txbSecond.Text = toSimplified(specTwo);//设置输入的文本
                            flpSecondSpec.Controls.Add(txbSecond);
                        }
                    }
                }
                foreach (Sp_sku item in _itemSkuList)
                {
                    // A failure on one SKU, such as a part with no ':' making Split(':')[1] throw,
                    // is swallowed, and the loop moves on to the next SKU.
                    try
                    {
                        // A row matches when both its 规格一 and 规格二 cells appear among this SKU's
                        // two values, so their order does not matter; only the first matching row
                        // is filled.
                        List<string> skuOne_two = new List<string>();
                        string[] skuspec = item.Spec.Split(';');
                        if (skuspec.Length == 2)
                        {
                            skuOne_two.Add(skuspec[0].Split(':')[1]);
                            skuOne_two.Add(skuspec[1].Split(':')[1]);
                            //找到对应的item，填充商品默认值
                            foreach (DataGridViewRow r in dgvSellPro.Rows)
                            {
                                if (skuOne_two.Contains(DataConvert.ToString(r.Cells["规格一"].Value)) &&
                                    skuOne_two.Contains(DataConvert.ToString(r.Cells["规格二"].Value)))
                                {
                                    r.Cells["库存"].Value = item.Quantity_delta;
                                    r.Cells["团购价"].Value = item.Multi_price;
                                    r.Cells["原价(CNY)"].Value = getPriceRate(item.Price, false);
                                    r.Cells[DiscountPriceNameOld].Value = getPriceRate(item);
                                    r.Cells["商家编码"].Value = item.out_sku_sn;
                                    r.Cells["sku图"].ToolTipText = "0";
                                    r.Cells["sku图"].Tag = item.Thumb_url;
                                    r.Cells["是否上架"].Value = (item.Is_onsale == "1" ? true : false);
                                    r.Tag = item;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception e) { }
                }
                // Rows that no SKU filled still have no stock value and are marked not on sale.
                foreach (DataGridViewRow r in dgvSellPro.Rows)
                {
                    if (r.Cells["库存"].Value == null && DataConvert.ToString(r.Cells["库存"].Value) == "")
                    {
                        r.Cells["是否上架"].Value = false;
                    }
                }
            }
            #endregion

            //开启线程加载规格图片
            int threadExecute = dgvSellPro.Rows.Count % 50 == 0 ? dgvSellPro.Rows.Count / 50 : dgvSellPro.Rows.Count / 50 + 1;
            // The thread count is the row count divided by 50, rounded up: 120 rows give 2 full
            // blocks plus one for the remaining 20, so three threads get indices 0, 1 and 2, and
            // 100 rows give exactly 2. Zero rows start no thread.
            for (int i = 0; i < threadExecute; i++)
            {
                // temp copies i because a for-loop variable is shared across iterations, and a
                // lambda capturing i could see a later value.
                int temp = i;
                Thread thread = new Thread(() =>
                {
                    LoadOrderListGridColumnsImage(temp);
                });
                thread.Start();
            }

            // Translation runs only when ShopType is negative, IsView is set, the site is not
            // TaiWan, ToLanguage does not start with "zh" and the capture URL is not from
            // aliexpress.com.
            if (ShopType < 0 && IsView && SiteNo != TaiWan && !ToLanguage.StartsWith("zh")
                && !_item.CatchUrl.Contains("aliexpress.com"))
            {
                // Control 0 of the panel is skipped; only text boxes with text from index 1 on are
                // translated. Each gets its own thread, none is awaited, so results can land in
                // any order.
                for (int i = 1; i < flpFirstSpec.Controls.Count; i++)
                {
                    int iTemp = i;
                    Thread thread = new Thread(() =>
                    {
                        TextBox txb = flpFirstSpec.Controls[iTemp] as TextBox;
                        if (txb != null && txb.Text != "")
                        {
                            // '#' is removed before translating from zh-CN to ToLanguage, and the
                            // result is cut to 30 by getGoodsNameLimit.
                            string TransResult = this.translateString(txb.Text.Replace("#", ""), "zh-CN", ToLanguage);
                            string tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 30, false, true);
                            // Two values that translate to the same text would clash as option
                            // names. The duplicate gets its box index appended, with the text cut
                            // to 27 or 28 first so the result stays near 30. For example, index 12
                            // gives 27 characters plus " 12", which is 30.
                            // listSpecName and listVariation2 are shared by all these threads, so
                            // the check and the Add run under a lock on the list. The text is set
                            // on the UI thread.
                            lock (listSpecName)
                            {
                                if (getSameSpec(listSpecName, tempName))
                                {
                                    if (iTemp >= 10)
                                    {
                                        tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 27, false, true) + " " + iTemp;
                                    }
                                    else
                                    {
                                        tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 28, false, true) + " " + iTemp;
                                    }
                                }
                                listSpecName.Add(tempName);
                            }
                            RunOnUiThread(delegate { txb.Text = tempName; });
                        }
                    });
                    thread.Start();
                }
                // Second-spec values are translated only while panel4 is visible, by the same
                // rules, with duplicates checked against listVariation2.
                if (panel4.Visible)
                {
                    for (int i = 1; i < flpSecondSpec.Controls.Count; i++)
                    {
                        int iTemp = i;
                        Thread thread = new Thread(() =>
                        {
                            TextBox txb = flpSecondSpec.Controls[iTemp] as TextBox;
                            if (txb != null && txb.Text != "")
                            {
                                string TransResult = this.translateString(txb.Text.Replace("#", ""), "zh-CN", ToLanguage);
                                string tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 30, false, true);
                                lock (listVariation2)
                                {
                                    if (getSameSpec(listVariation2, tempName))
                                    {
                                        if (iTemp >= 10)
                                        {
                                            tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 27, false, true) + " " + iTemp;
                                        }
                                        else
                                        {
                                            tempName = GoogleTranslate.getGoodsNameLimit(TransResult, 28, false, true) + " " + iTemp;
                                        }
                                    }
                                    listVariation2.Add(tempName);
                                }
                                RunOnUiThread(delegate { txb.Text = tempName; });
                            }
                        });
                        thread.Start();
                    }
                }
            }
            else if (SiteNo == TaiWan)
            {
                // For TaiWan the values are converted in place on the calling thread, from the
                // last control down to index 1. Text whose StrLength exceeds 30 is only shown in
                // red, not cut.
                for (int i = flpFirstSpec.Controls.Count - 1; i > 0; i--)
                {
                    TextBox txb = flpFirstSpec.Controls[i] as TextBox;
                    if (txb != null && txb.Text != "")
                    {
                        txb.Text = PDDZhuliUtil.SimplifiedToTraditional(txb.Text);
                        int length = GoogleTranslate.StrLength(txb.Text);
                        if (length > 30)
                        {
                            txb.ForeColor = Color.Red;
                        }
                    }
                }
                if (panel4.Visible)
                {
                    for (int i = flpSecondSpec.Controls.Count - 1; i > 0; i--)
                    {
                        TextBox txb = flpSecondSpec.Controls[i] as TextBox;
                        if (txb != null && txb.Text != "")
                        {
                            txb.Text = PDDZhuliUtil.SimplifiedToTraditional(txb.Text);
                            int length = GoogleTranslate.StrLength(txb.Text);
                            if (length > 30)
                            {
                                txb.ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region toSimplified转台简
        /// <summary>
        /// Converts to simplified characters only when the site is not TaiWan, ToLanguage starts
        /// with "zh" and ToSimplified is set; otherwise the text is returned unchanged.
        /// </summary>
        private string toSimplified(string text)
        {
            if (SiteNo != TaiWan && ToLanguage.StartsWith("zh") && ToSimplified)
            {
                text = PDDZhuliUtil.TraditionalToSimplified(text);
            }
            return text;
        }
        #endregion 

        #region 属性
        private void initProperty()
        {
            this.labProp.Text = "属性正在加载中...";
            this.labProp.Visible = true;
            // DoEvents pumps pending messages so the loading label paints before the waiting
            // below.
            Application.DoEvents();
            Bean beanShop = this.cmbShop.SelectedItem as Bean;
            int catid = this.getCategoryId();
            // Only a positive category id clears and rebuilds the property panel; otherwise the
            // existing controls are kept and only refilled.
            if (catid > 0)
            {
                flpProperty.Controls.Clear();
                // With an invalid shop token the method stops here with a message, leaving the
                // panel cleared.
                if (InvalidAccess_token)
                {
                    labProp.Visible = false;
                    XtraMessageBox.Show("属性数据获取失败,当前店铺授权码失效,请重新授权");
                    return;
                }
                // Waits up to 30 x 500 ms, 15 seconds in all, for AttributesResponseCurrent to
                // hold attributes, checking before each sleep. Once it does, HasProperty builds
                // the controls and the loop ends; if it never does, the panel stays empty.
                for (int i = 0; i < 30; i++) 
                {
                    if (AttributesResponseCurrent != null && AttributesResponseCurrent.attributes != null)
                    {
                        HasProperty(DataConvert.ToString(catid), DataConvert.ToInt(beanShop.Value));
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
            // Only controls named "cmbPropertyControl" that have a Property are filled. A saved
            // Sp_property whose Propertyid equals the attribute_id as a string is applied, and the
            // first match wins.
            if (_itemPropList != null && flpProperty.Controls != null)
            {
                foreach (var c in flpProperty.Controls)
                {
                    if ((c as Control).Name == "cmbPropertyControl")
                    {
                        cmbPropertyControl ctrl = c as cmbPropertyControl;
                        if (ctrl != null && ctrl.Property != null)
                        {
                            bool bFind = false;
                            foreach (Sp_property pro in _itemPropList)
                            {
                                if (ctrl.Property.attribute_id.ToString() == pro.Propertyid)
                                {
                                    ctrl.SetPropertyValue(pro);
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                // Without a saved value, only mandatory attributes get a default,
                                // with is_mandatory compared case-insensitively to "true";
                                // optional ones stay empty.
                                if (ctrl.Property.is_mandatory.ToLower() == "true")//设置必填项的默认值
                                {
                                    //设置第一个属性为默认值
                                    if (ctrl.Property.values.Count > 1 && !ctrl.is_brand)
                                    {
                                        if (!string.IsNullOrEmpty(ctrl.Property.values[0].Original_value_name))
                                        {
                                            ctrl.SetPropertyValue(ctrl.Property.values[0].Value_id, ctrl.Property.values[0].Original_value_name, "");
                                        }
                                        else
                                        {
                                            ctrl.SetPropertyValue(ctrl.Property.values[0].Value_id, ctrl.Property.values[0].original_value, "");
                                        }
                                    }
                                    else if (ctrl.Property.options != null && ctrl.Property.options.Count > 1)
                                    {
                                        if (ctrl.Property.options.Contains("NoBrand"))
                                        {
                                            ctrl.SetPropertyValue(0, "NoBrand", "");
                                        }
                                        else if (ctrl.Property.options.Contains("Nobrand"))
                                        {
                                            ctrl.SetPropertyValue(0, "Nobrand", "");
                                        }
                                        else if (ctrl.Property.options.Contains("No Brand"))
                                        {
                                            ctrl.SetPropertyValue(0, "No Brand", "");
                                        }
                                        else if (ctrl.Property.options.Contains("No brand"))
                                        {
                                            ctrl.SetPropertyValue(0, "No brand", "");
                                        }
                                        else if (ctrl.Property.options.Contains("no brand"))
                                        {
                                            ctrl.SetPropertyValue(0, "no brand", "");
                                        }
                                        else
                                        {
                                            ctrl.SetPropertyValue(0, ctrl.Property.options[0], "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.labProp.Text = "";
            this.labProp.Visible = false;
        }
        /// <summary>
        /// Builds one cmbPropertyControl per attribute of AttributesResponseCurrent with a
        /// supported input type. i counts every attribute from 1, skipped ones included, and goes
        /// to InitCmb as its position. isInitProperty is set only when the response had attributes.
        /// </summary>
        public void HasProperty(string CateId, int shopid)
        {
            //取得当前分类的属性
            int i = 0;
            if (AttributesResponseCurrent != null && AttributesResponseCurrent.attributes != null)
            {
                // The category language for SiteNo is used, except that zh-TW is replaced by
                // zh-hans.
                string toLanguage = APIRequest.DictionToLanguageCategory(SiteNo);
                if (toLanguage == "zh-TW")
                {
                    toLanguage = "zh-hans";
                }
                foreach (AttributesItem att in AttributesResponseCurrent.attributes)
                {
                    i++;
                    string input_type = att.input_type;
                    string is_mandatory = att.is_mandatory.ToLower();
                    string attribute_type = att.attribute_type;
                    if (input_type == "COMBO_BOX" || input_type == "DROP_DOWN"
                        || input_type == "MULTIPLE_SELECT" || input_type == "MULTIPLE_SELECT_COMBO_BOX")
                    {
                        // Selection types are skipped when they have no values or when the first
                        // value's display name is "Updating".
                        if (att.values != null && att.values.Count > 0 && att.values[0].Display_value_name != "Updating")
                        {
                            cmbPropertyControl cmbControl = new cmbPropertyControl();
                            // Only selection controls get the click handler and the brand flag,
                            // which comes from a case-insensitive "Brand" in the attribute name.
                            cmbControl.ClickHandle += new cmbPropertyControl.cmbClickHandle(cmbControl_ClickHandle);
                            cmbControl.cat_id = CateId;
                            cmbControl.shopId = shopid;                            
                            string attrname = att.attribute_name;
                            // The "*" marker follows DataConvert.ToBoolean of is_mandatory, while
                            // the lower-cased string is stored on the control separately.
                            if (DataConvert.ToBoolean(att.is_mandatory))
                            {
                                cmbControl.SetPropertyName(attrname, "*");
                            }
                            else
                            {
                                cmbControl.SetPropertyName(attrname, "");
                            }
                            if (attrname.IndexOf("Brand", StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                cmbControl.is_brand = true;
                            }
                            cmbControl.is_mandatory = is_mandatory;
                            cmbControl.attribute_type = attribute_type;
                            cmbControl.Property = att;
                            cmbControl.InitCmb(i, toLanguage);
                            flpProperty.Controls.Add(cmbControl);
                        }
                    }
                    else if (input_type == "TEXT_FILED")
                    {
                        cmbPropertyControl cmbControl = new cmbPropertyControl();
                        cmbControl.cat_id = CateId;
                        cmbControl.shopId = shopid;
                        string attrname = att.attribute_name;
                        if (DataConvert.ToBoolean(att.is_mandatory))
                        {
                            cmbControl.SetPropertyName(attrname, "*");
                        }
                        else
                        {
                            cmbControl.SetPropertyName(attrname, "");
                        }
                        cmbControl.is_mandatory = is_mandatory;
                        cmbControl.attribute_type = attribute_type;
                        cmbControl.Property = att;
                        cmbControl.unit_list = att.unit_list;
                        cmbControl.InitCmbUnitList();
                        flpProperty.Controls.Add(cmbControl);
                    }
                } //end foreach (AttributesItem
                isInitProperty = true;
            }
        }
        #endregion
    }
}
