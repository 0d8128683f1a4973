/*
 * Saves the product edit form into the shared _item record and then closes the form. btnOk_Click
 * runs its checks in a fixed order: Chinese text, shop, freight template, shipping days, category
 * path, weight, property controls, package size, per-site price spread, and spec text. Each
 * accepted value is copied onto _item as it passes, so a failed check shows a message box and
 * returns with _item already partly updated and nothing passed to Presenter.Save. The
 * isInitProperty, isInitImg and isInitSellpro flags decide whether properties, images and SKUs are
 * rebuilt from the form's controls or taken from the lists loaded earlier. A random-string helper
 * and a spec combo handler complete the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.PDDZhuliItem.View;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A new Sp_pddItem is created when the form was opened without an existing record, so
            // every assignment below has a target.
            if (_item == null)
            {
                _item = new Sp_pddItem();
            }

            // 速卖通、全球速卖通 不需要验证->'标题需要中文' '描述需要中文'
            if (ShopType != 2)
            {
                // Each setting is read as text with an empty default, so a missing setting counts
                // as not ticked and the matching Chinese-text check stays in force.
                var noTransTitle = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransTitle", "ckbNoTransTitle", "");   //标题不翻译         
                var noTransDesc = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransDesc", "ckbNoTransDesc", "");       //描述不翻译
                var noTransSourceSpec = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbNoTransSpec", "ckbNoTransSpec", "");      //原规格不翻译
                var hasCnTitle = GoogleTranslate.HasChineseWord(txbGoodName.Text);
                // Items whose CatchUrl contains aliexpress.com skip the title check. CatchUrl must
                // be non-null here, because calling Contains on a null string throws.
                if (!_item.CatchUrl.Contains("aliexpress.com"))
                {
                    // The setting is compared case-insensitively, so "True" and "TRUE" both turn
                    // off the title check.
                    if (noTransTitle.ToLower() != "true")
                    {
                        if (!hasCnTitle)
                        {
                            XtraMessageBox.Show("商品标题需为中文字符或操作[上传设置]中勾选[标题不翻译]");
                            return;
                        }
                    }
                }
                var hasCnDesc = GoogleTranslate.HasChineseWord(txbDesc.Text);
                // This uses the same aliexpress.com exemption and the same "true" rule as the
                // title check, but against the description setting and txbDesc.
                if (!_item.CatchUrl.Contains("aliexpress.com"))
                {
                    if (noTransDesc.ToLower() != "true")
                    {
                        if (!hasCnDesc)
                        {
                            XtraMessageBox.Show("商品描述需为中文字符或操作[上传设置]中勾选[描述不翻译]");
                            return;
                        }
                    }
                }
            }

            _item.Goods_type = "1";// 1表示国外发货
            // A shop must be selected, because bean.Value is read without a null check. The same
            // Bean value feeds ShopId, the shop lookup and SaveAttributes below.
            Bean bean = cmbShop.SelectedItem as Bean; //shopid
            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(bean.Value));

            _item.ShopId = DataConvert.ToInt(bean.Value);
            // When no Sys_shop is found, merchant_id becomes an empty string instead of failing.
            // Later calls to APIRequest.GetShopSiteNo still receive that null shop.
            _item.merchant_id = shop != null ? DataConvert.ToString(shop.UseApi) : "";

            // This check runs after merchant_id is written, so a shop value that converts to 0 is
            // rejected with _item already updated.
            if (_item.ShopId == 0)
            {
                XtraMessageBox.Show("未选择店铺");
                return;
            }

            Bean template = cmbTemplate.SelectedItem as Bean;
            if (template == null)
            {
                XtraMessageBox.Show("未加载运费模板，请刷新模板！");
                return;
            }
            // The template id comes from SelectedValue and not from template.Value. The null check
            // above only proves that an item is selected.
            _item.templateid = DataConvert.ToInt(cmbTemplate.SelectedValue);

            #region 只上已选款式
            _item.Is_folt = DataConvert.ToString(ckbIsFolt.Checked);
            #endregion

            #region 是否支持预售
            if (ckbis_pre_sale.Checked)
            {
                _item.Is_pre_sale = "1";
                // Pre_sale_time is written only when presale is ticked. When it is unticked, any
                // earlier Pre_sale_time stays on _item while Is_pre_sale becomes "0".
                _item.Pre_sale_time = ConvertDateTimeInt(dateTimePicker1.Value);
            }
            else
            {
                _item.Is_pre_sale = "0";
            }
            #endregion

            #region 是否七天无理由退换货
            if (ckbis_refundable.Checked)
            {
                _item.Is_refundable = "1";
            }
            else
            {
                _item.Is_refundable = "0";
            }
            #endregion

            #region 是否24小时发货
            // Shops with ShopType below 2 allow 5–10 days on the TaiWan site and 7–30 days
            // elsewhere. Other shop types always allow 5–10. For example, "8" passes on both
            // sites, and "6" passes only on TaiWan.
            if (ShopType < 2)
            {
                if (rdb24H.Checked)
                {
                    if (txtDays.Text.Trim() == "")
                    {
                        XtraMessageBox.Show("预售天数必需填写");
                        return;
                    }
                    int hour = DataConvert.ToInt(txtDays.Text.Trim());
                    if (SiteNo == TaiWan)
                    {
                        if (hour < 5 || hour > 10)
                        {
                            XtraMessageBox.Show("发货天数必须是5-10天内");
                            return;
                        }
                    }
                    else
                    {
                        if (hour < 7 || hour > 30)
                        {
                            XtraMessageBox.Show("发货天数必须是7-30天内");
                            return;
                        }
                    }

                    // The trimmed day text is stored as entered. Only the default branch below
                    // stores the value 172800.
                    _item.Shipment_limit_second = txtDays.Text.Trim();
                }
                else
                {
                    _item.Shipment_limit_second = "172800"; //2天--48小时发货
                }
            }
            else
            {
                if (rdb24H.Checked)
                {
                    if (txtDays.Text.Trim() == "")
                    {
                        XtraMessageBox.Show("预售的发货天数必需填写");
                        return;
                    }
                    int hour = DataConvert.ToInt(txtDays.Text.Trim());
                    if (hour < 5 || hour > 10)
                    {
                        XtraMessageBox.Show("预售的发货天数必须是5-10天内");
                        return;
                    }

                    _item.Shipment_limit_second = txtDays.Text.Trim();
                }
                else
                {
                    // Other shop types default to the text "5", which matches the 5–10 day range
                    // checked above.
                    _item.Shipment_limit_second = "5";   //5天--120小时发货
                }
            }

            #endregion

            #region 类目名称/类目id
            // Cat_id starts from the third-level combo but is overwritten by each deeper level
            // that is filled. It ends as the id of the deepest level whose value is not "0".
            Bean SortThird = cmbSortThird.SelectedItem as Bean;
            if (SortThird != null)
            {
                _item.Cat_id = SortThird.Value;
            }

            Bean SortFirst = cmbSortFirst.SelectedItem as Bean;
            if (SortFirst != null)
            {
                // Names of the form "label | other" keep only the trimmed first part. For example,
                // "Home | X" becomes "Home". Any other shape, including one with several bars, is
                // stored whole.
                String[] curList = SortFirst.Name.Split('|');
                if (curList.Length == 2)
                {
                    _item.Category_name = curList[0].Trim();
                }
                else
                {
                    _item.Category_name = SortFirst.Name;
                }
            }

            // level records how deep the chosen category goes, from 2 to 5. The warehouse path
            // below depends on it.
            int level = 0;
            Bean SortSecond = cmbSortSecond.SelectedItem as Bean;
            if (SortSecond != null)
            {
                String[] curList = SortSecond.Name.Split('|');
                if (curList.Length == 2)
                {
                    _item.Category_name2 = curList[0].Trim();
                }
                else
                {
                    _item.Category_name2 = SortSecond.Name;
                }
                level = 2;
                _item.Cat_id = SortSecond.Value;
            }
            else
            {
                XtraMessageBox.Show("请先选择类目, 当前未选择类目");
                return;
            }
            Bean SortThree = cmbSortThird.SelectedItem as Bean;
            // When the third-level list has more than one entry, index 0 counts as a placeholder,
            // so the user must pick index 1 or higher.
            if (cmbSortThird.Items.Count > 1)
            {
                if (cmbSortThird.SelectedIndex < 1)
                {
                    XtraMessageBox.Show("请选择第三级类目");
                    return;
                }
            }
            // A value of "0" means no real third-level category. In that case only the "无需选择"
            // entry clears Category_name3, and level stays at 2.
            if (SortThree != null && SortThree.Value != "0")
            {
                String[] curList = SortThree.Name.Split('|');
                if (curList.Length == 2)
                {
                    _item.Category_name3 = curList[0].Trim();
                }
                else
                {
                    _item.Category_name3 = SortThree.Name;
                }
                level = 3;
                _item.Cat_id = SortThree.Value;
            }
            else if (SortThree != null && SortThree.Name == "无需选择")
            {
                _item.Category_name3 = "";
            }
            Bean SortFour = cmbSortFourth.SelectedItem as Bean;
            // A fourth level is required only when the third level is a real category and the
            // fourth list offers choices. The fifth level follows the same rule below.
            if (SortThree != null && SortThree.Value != "0" && cmbSortFourth.Items.Count > 1 && cmbSortFourth.SelectedIndex < 1)
            {
                XtraMessageBox.Show("请选择第四级类目");
                return;
            }
            if (SortFour != null && SortFour.Value != "0")
            {
                String[] curList = SortFour.Name.Split('|');
                if (curList.Length == 2)
                {
                    _item.Category_name4 = curList[0].Trim();
                }
                else
                {
                    _item.Category_name4 = SortFour.Name;
                }
                level = 4;
                _item.Cat_id = SortFour.Value;
            }
            Bean SortFive = cmbSortFive.SelectedItem as Bean;
            if (SortFour != null && SortFour.Value != "0" && cmbSortFive.Items.Count > 1 && cmbSortFive.SelectedIndex < 1)
            {
                XtraMessageBox.Show("请选择第五级类目");
                return;
            }
            if (SortFive != null && SortFive.Value != "0")
            {
                String[] curList = SortFive.Name.Split('|');
                if (curList.Length == 2)
                {
                    _item.Category_name5 = curList[0].Trim();
                }
                else
                {
                    _item.Category_name5 = SortFive.Name;
                }
                level = 5;
                _item.Cat_id = SortFive.Value;
            }
            // The first and second levels must both hold non-"0" values. The earlier null check on
            // SortSecond alone does not cover a "0" placeholder.
            if (SortFirst == null || SortFirst.Value == "0" || SortSecond == null || SortSecond.Value == "0")
            {
                XtraMessageBox.Show("未选择商品类目");
                return;
            }

            #region 仓库字段保存记录属性选择的俄文属性值
            // The warehouse path is the site code followed by each chosen category id, up to
            // level. For example, level 3 with ids 100, 200 and 300 gives "<site>-100-200-300"
            // with valLast "300". SaveAttributes runs here, before the later checks, so it runs
            // even when a later check returns.
            if (shop != null)
            {
                String allVal = "";
                String valLast = "";
                if (level == 2)
                {
                    allVal = SortFirst.Value + "-" + SortSecond.Value;
                    valLast = SortSecond.Value;
                }
                else if (level == 3)
                {
                    allVal = SortFirst.Value + "-" + SortSecond.Value + "-" + SortThree.Value;
                    valLast = SortThree.Value;
                }
                else if (level == 4)
                {
                    allVal = SortFirst.Value + "-" + SortSecond.Value + "-" + SortThree.Value + "-" + SortFour.Value;
                    valLast = SortFour.Value;
                }
                else if (level == 5)
                {
                    allVal = SortFirst.Value + "-" + SortSecond.Value + "-" + SortThree.Value + "-" + SortFour.Value + "-"
                             + SortFive.Value;
                    valLast = SortFive.Value;
                }
                allVal = APIRequest.GetShopSiteNo(shop) + "-" + allVal;
                _item.Warehouse = allVal;
                OrderListPresenter.SaveAttributes(allVal, valLast, bean.Value);
            }
            #endregion
            #endregion
            // Only an empty string is rejected. Text made only of spaces passes this check.
            if (string.IsNullOrEmpty(txbWeight.Text))
            {
                XtraMessageBox.Show("物流重量不能为空");
                return;
            }
            // The weight is stored after a round trip through decimal, which gives it a normalised
            // number format.
            _item.weight = DataConvert.ToString(DataConvert.ToDecimal(txbWeight.Text));

            _item.Market_price = DataConvert.ToString(DataConvert.ToDecimal(txbMarketPrice.Text));  //划线价
            _item.Goods_name = DataConvert.ToString(txbGoodName.Text);
            _item.Goods_desc = DataConvert.ToString(txbDesc.Text);
            // Share_desc always receives the same text as Goods_desc.
            _item.Share_desc = DataConvert.ToString(txbDesc.Text);
            _item.out_goods_sn = DataConvert.ToString(txbOutGoodsSn.Text);
            _item.SecondHand = DataConvert.ToString(ckbSecondHand.Checked);

            #region 上架产品规格与属性
            IList<Sp_property> propList = new List<Sp_property>();
            // When properties were never loaded, propList stays empty and is passed to Save as an
            // empty list.
            if (isInitProperty)
            {
                if (flpProperty.Controls != null)
                {
                    foreach (Control control in flpProperty.Controls)
                    {
                        // Only controls named "cmbPropertyControl" in flpProperty are read. Any
                        // other control in the panel is ignored.
                        if (control.Name == "cmbPropertyControl")
                        {
                            cmbPropertyControl productProperty = control as cmbPropertyControl;
                            if (productProperty != null && productProperty.Property != null)
                            {
                                // Properties that have predefined values return "id:label" text.
                                // The placeholder "0:未选择", and any text that does not split into
                                // exactly two parts on ':', is skipped without an error.
                                if (productProperty.Property.values.Count > 0)
                                {
                                    var propVal = productProperty.GetValue(); //prop val
                                    if (!string.IsNullOrEmpty(propVal))
                                    {
                                        if (propVal.Split(':').Length == 2 && propVal != "0:未选择")
                                        {
                                            var unitVal = productProperty.GetValueUnit(); //prop val unit
                                            // A unit of "0" means no unit was chosen. A filled
                                            // value with no unit blocks the save.
                                            if (unitVal == "0")
                                            {
                                                XtraMessageBox.Show("填写了属性值[" + propVal + "]必须选择单位");
                                                return;
                                            }
                                            Sp_property pro = new Sp_property();
                                            pro.Itemid = _item.Id;
                                            pro.Propertyid = DataConvert.ToString(productProperty.Property.attribute_id);
                                            pro.Name_alias = productProperty.Property.attribute_name;
                                            pro.Vid = propVal.Split(':')[0];
                                            pro.Value = propVal.Split(':')[1];
                                            pro.Value_unit = unitVal;

                                            // Example: "12*A:Red|红" gives Vid "12", Value_format
                                            // "A" and Value "Red". The text after '*' and the text
                                            // after '|' are each kept or dropped independently.
                                            String[] tpp = pro.Vid.Split('*');
                                            if (tpp.Length == 2)
                                            {
                                                pro.Vid = tpp[0].Trim();
                                                pro.Value_format = tpp[1].Trim();
                                            }

                                            String[] tLbl = pro.Value.Split('|');
                                            if (tLbl.Length == 2)
                                            {
                                                pro.Value = tLbl[0].Trim();
                                            }
                                            // Pid holds the mandatory flag, and the Remark fields
                                            // hold the attribute type, the final Cat_id and the
                                            // shop's site code. Each property row is therefore
                                            // tied to the category chosen above.
                                            pro.Pid = productProperty.is_mandatory;
                                            pro.Input_type = productProperty.Property.input_type;
                                            pro.Remark1 = productProperty.attribute_type;
                                            pro.Remark2 = _item.Cat_id;
                                            pro.Remark3 = APIRequest.GetShopSiteNo(shop);
                                            propList.Add(pro);
                                        }
                                    }
                                }
                                else
                                {
                                    // Free-text properties are stored with Vid "0", and the typed
                                    // text becomes the Value.
                                    var txt = productProperty.GetValue();
                                    var txtUnit = productProperty.GetValueUnit();
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        if (txtUnit == "0")
                                        {
                                            XtraMessageBox.Show("填写了属性值[" + txt + "]必须选择单位");
                                            return;
                                        }

                                        Sp_property pro = new Sp_property();
                                        pro.Itemid = _item.Id;
                                        pro.Propertyid = DataConvert.ToString(productProperty.Property.attribute_id);
                                        pro.Name_alias = productProperty.Property.attribute_name;
                                        pro.Vid = "0";
                                        pro.Value = txt;
                                        pro.Value_unit = txtUnit;
                                        pro.Pid = productProperty.is_mandatory;
                                        pro.Input_type = productProperty.Property.input_type;

                                        pro.Remark1 = productProperty.attribute_type;
                                        pro.Remark2 = _item.Cat_id;
                                        pro.Remark3 = APIRequest.GetShopSiteNo(shop);
                                        propList.Add(pro);
                                    }
                                    else if (string.IsNullOrEmpty(txt) && !string.IsNullOrEmpty(txtUnit) && txtUnit != "0")
                                    {
                                        XtraMessageBox.Show("填写了属性单位[" + txtUnit + "]必须填写属性值");
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Only the width is tested against 0. Length and height are copied below without being
            // checked.
            if (DataConvert.ToDecimal(txbPackageWidth.Text) == 0)
            {
                XtraMessageBox.Show("包裹尺寸需要填写");
                return;
            }

            #endregion

            #region 上传产品

            #region 包裹重
            _item.packageLength = txbPackageLength.Text;
            _item.packageWidth = txbPackageWidth.Text;
            _item.packageHeight = txbPackageHeight.Text;
            #endregion

            #region 保质期
            _item.shelf_life = DataConvert.ToInt(txbShelf_life.Text);
            // Dates later than 1970/1/1 are kept. Anything else is stored as DateTime.MinValue,
            // which means no production date.
            if (DataConvert.ToDateTime(dtpStart.Value) > DataConvert.ToDateTime("1970/1/1"))
            {
                _item.start_production_date = dtpStart.Value;
            }
            else
            {
                _item.start_production_date = DateTime.MinValue;
            }
            #endregion

            _item.PostFee = "0";
            _item.production_license = txbProduction_license.Text;
            _item.production_standard_number = txbProduction_standard_number.Text;
            #region 图片
            IList<Sp_img> imgList = new List<Sp_img>();
            // When images were never loaded, the image list read at form load (_itemImgList) is
            // passed to Save unchanged.
            if (isInitImg)
            {
                _item.Image_url = picBoxImg.ImageLocation;
                // The HD thumbnail is stored only when Customer_num is "1". Otherwise Hd_thumb_url
                // keeps its current value.
                if (_item.Customer_num == "1")
                {
                    _item.Hd_thumb_url = picBoxHDThumb.ImageLocation;
                }
                foreach (Control c in flpLunbo.Controls)
                {
                    PicControl pc = c as PicControl;
                    if (pc != null)
                    {
                        Sp_img img = new Sp_img();
                        img.Url = pc.GetImg();
                        // When a PicControl's Tag holds a non-empty path, that path becomes Url
                        // and the displayed image moves to UrlWatermark. Without a Tag, the
                        // displayed image is Url.
                        if (pc.Tag != null)
                        {
                            var imgFilePath = DataConvert.ToString(pc.Tag);
                            if (!string.IsNullOrEmpty(imgFilePath))
                            {
                                img.Url = imgFilePath;
                                img.UrlWatermark = pc.GetImg();
                            }
                        }
                        if (!string.IsNullOrEmpty(img.Url))
                        {
                            // Images from flpLunbo are stored with Type "1" and images from
                            // flpXiangqing with Type "2". Controls with an empty image are
                            // dropped.
                            img.Type = "1";
                            imgList.Add(img);
                        }
                    }
                }
                foreach (Control c in flpXiangqing.Controls)
                {
                    PicControl pc = c as PicControl;
                    if (pc != null)
                    {
                        Sp_img img = new Sp_img();
                        img.Url = pc.GetImg();
                        if (!string.IsNullOrEmpty(img.Url))
                        {
                            img.Type = "2";
                            imgList.Add(img);
                        }
                    }
                }
            }
            else
            {
                imgList = _itemImgList;
            }

            #endregion

            #region 规格
            IList<Sp_sku> skuList = new List<Sp_sku>();
            // Rows without a stock value or a price value are skipped. A row's Tag can carry an
            // existing Sp_sku, which is updated in place so the fields not set here are kept.
            if (isInitSellpro)
            {
                foreach (DataGridViewRow r in dgvSellPro.Rows)
                {
                    var sku = r.Tag as Sp_sku;
                    if (r.Cells["库存"].Value != null && r.Cells["原价(CNY)"].Value != null)
                    {
                        if (sku == null)
                        {
                            sku = new Sp_sku();
                        }
                        // The three spec modes differ only in Spec. No-spec leaves Spec unchanged,
                        // one spec gives "first:value", and two specs give "first:v1;second:v2".
                        // Is_onsale is "1" when the on-sale cell is true and "2" otherwise.
                        if (rdbNoSpec.Checked)
                        {
                            if (DataConvert.ToBoolean(r.Cells["是否上架"].Value))
                            {
                                sku.Is_onsale = "1";
                            }
                            else
                            {
                                sku.Is_onsale = "2";
                            }
                            sku.Quantity_delta = DataConvert.ToString(DataConvert.ToInt(r.Cells["库存"].Value));
                            sku.Limit_quantity = "0";
                            sku.out_sku_sn = DataConvert.ToString(r.Cells["商家编码"].Value);
                            sku.Thumb_url = DataConvert.ToString(r.Cells["sku图"].Tag);
                            sku.Multi_price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["团购价"].Value)); //团购价
                            sku.Price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["原价(CNY)"].Value));
                            // Selling_price is copied as raw cell text from the
                            // DiscountPriceNameOld column, without the decimal round trip used for
                            // the other prices.
                            sku.Selling_price = DataConvert.ToString(r.Cells[DiscountPriceNameOld].Value);
                        }
                        else if (rdbOneSpec.Checked)
                        {
                            if (DataConvert.ToBoolean(r.Cells["是否上架"].Value))
                            {
                                sku.Is_onsale = "1";
                            }
                            else
                            {
                                sku.Is_onsale = "2";
                            }
                            sku.Quantity_delta = DataConvert.ToString(DataConvert.ToInt(r.Cells["库存"].Value));
                            sku.Limit_quantity = "0";
                            sku.Thumb_url = DataConvert.ToString(r.Cells["sku图"].Tag);
                            sku.out_sku_sn = DataConvert.ToString(r.Cells["商家编码"].Value);
                            // For example, a first spec value of "Color" and a 规格一 cell of "Red"
                            // give "Color:Red" before toSimplified runs.
                            sku.Spec = cmbFirstSpec.SelectedValue + ":" + DataConvert.ToString(r.Cells["规格一"].Value);
                            sku.Spec = toSimplified(sku.Spec);
                            sku.Multi_price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["团购价"].Value)); //团购价
                            sku.Price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["原价(CNY)"].Value));
                            sku.Selling_price = DataConvert.ToString(r.Cells[DiscountPriceNameOld].Value);
                        }
                        else if (rdbTwoSpec.Checked)
                        {
                            if (DataConvert.ToBoolean(r.Cells["是否上架"].Value))
                            {
                                sku.Is_onsale = "1";
                            }
                            else
                            {
                                sku.Is_onsale = "2";
                            }
                            sku.Quantity_delta = DataConvert.ToString(DataConvert.ToInt(r.Cells["库存"].Value));
                            sku.Limit_quantity = "0";
                            sku.Thumb_url = DataConvert.ToString(r.Cells["sku图"].Tag);
                            sku.out_sku_sn = DataConvert.ToString(r.Cells["商家编码"].Value);
                            sku.Spec = cmbFirstSpec.SelectedValue + ":" + DataConvert.ToString(r.Cells["规格一"].Value) + ";" +
                                                                  cmbSecondSpec.SelectedValue + ":" + DataConvert.ToString(r.Cells["规格二"].Value);
                            sku.Spec = toSimplified(sku.Spec);
                            sku.Multi_price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["团购价"].Value)); //团购价
                            sku.Price = DataConvert.ToString(DataConvert.ToDecimal(r.Cells["原价(CNY)"].Value));
                            sku.Selling_price = DataConvert.ToString(r.Cells[DiscountPriceNameOld].Value);
                        }
                        skuList.Add(sku);
                    }
                }
                // Both values at 0 mark "not seeded yet", so a SKU with price 0 leaves them
                // unseeded and the next price seeds both. Prices 0, 5 and 9 give min 5 and max 9,
                // while prices 5, 0 and 9 give min 0 and max 9.
                Decimal curMinSalePrice = 0;
                Decimal curMaxSalePrice = 0;
                if (skuList != null && skuList.Count > 0)
                {
                    foreach (Sp_sku curSku in skuList)
                    {
                        if (curMinSalePrice == 0 && curMaxSalePrice == 0)
                        {
                            curMinSalePrice = DataConvert.ToDecimal(curSku.Price);
                            curMaxSalePrice = DataConvert.ToDecimal(curSku.Price);
                        }
                        else
                        {
                            if (DataConvert.ToDecimal(curSku.Price) > curMaxSalePrice)
                            {
                                curMaxSalePrice = DataConvert.ToDecimal(curSku.Price);
                            }
                            if (DataConvert.ToDecimal(curSku.Price) < curMinSalePrice)
                            {
                                curMinSalePrice = DataConvert.ToDecimal(curSku.Price);
                            }
                        }
                    }
                }
                // The "0.##" format drops trailing zeros, so 12.50 becomes "12.5" and 12 becomes
                // "12".
                _item.minSinglePrice = curMinSalePrice.ToString("0.##");
                _item.maxSinglePrice = curMaxSalePrice.ToString("0.##");
                _item.Market_price = DataConvert.ToString(DataConvert.ToDecimal(txbMarketPrice.Text)); //划线价
            }
            else
            {
                // When the SKU grid was not loaded, the stored _itemSkuList is passed to Save, and
                // the min and max prices on _item are left as they were.
                skuList = _itemSkuList;
            }

            #endregion

            #region 规格价格

            //规格价格最高/最低倍数要求
            //台湾站、菲律宾站、越南站、泰国站：规格价格倍数最多5倍
            //新加坡站、马来西亚站：规格价格倍数最多7倍
            //印尼站：规格价格倍数最多10倍
            Decimal MinPrice = 100000;
            // The price-spread check reads dgvSellPro directly, whether or not isInitSellpro is
            // set. Prices of 0 or below are ignored. First each price cell's colour is reset to
            // black, so marks from an earlier failed attempt are cleared.
            Decimal MaxPrice = (decimal)0.01;
            foreach (DataGridViewRow r in dgvSellPro.Rows)
            {
                var dgv = new DataGridViewCellStyle();
                dgv.ForeColor = Color.Black;
                r.Cells["原价(CNY)"].Style = dgv;
                Decimal curPrice = DataConvert.ToDecimal(r.Cells["原价(CNY)"].Value);
                if (curPrice > 0 && curPrice < MinPrice)
                {
                    MinPrice = curPrice;
                }
                if (curPrice > 0 && curPrice > MaxPrice)
                {
                    MaxPrice = curPrice;
                }
            }
            Boolean bThan = false;
            decimal bMaxValue = (decimal)0.01;
            // MinPrice is never 0, because it only ever takes positive prices. With no positive
            // price the ratio is 0.01 / 100000 and passes. Prices of 10 and 60 give 6, which fails
            // on TW, PH, VN and TH but passes on SG, MY and ID.
            bMaxValue = MaxPrice / MinPrice;
            // Sites are matched by prefix of SiteNo. A site outside these three groups has no
            // limit on the ratio.
            if (this.SiteNo.StartsWith("TW") || this.SiteNo.StartsWith("PH") || this.SiteNo.StartsWith("VN") || this.SiteNo.StartsWith("TH"))
            {
                if (bMaxValue > 5)
                {
                    bThan = true;
                    XtraMessageBox.Show("当前规格价格相差必须在5倍以内,请修改规格价格");
                }
            }
            if (this.SiteNo.StartsWith("SG") || this.SiteNo.StartsWith("MY"))
            {
                if (bMaxValue > 7)
                {
                    bThan = true;
                    XtraMessageBox.Show("当前规格价格相差必须在7倍以内,请修改规格价格");
                }
            }
            if (this.SiteNo.StartsWith("ID"))
            {
                if (bMaxValue > 10)
                {
                    bThan = true;
                    XtraMessageBox.Show("当前规格价格相差必须在10倍以内,请修改规格价格");
                }
            }

            // labProp is cleared on every attempt, so the hint only stays visible while the ratio
            // is still too high.
            labProp.Text = "";
            if (bThan)
            {
                foreach (DataGridViewRow r in dgvSellPro.Rows)
                {
                    var curPrice = DataConvert.ToDecimal(r.Cells["原价(CNY)"].Value);
                    // The lowest price is marked green and the highest red. Returning keeps the
                    // form open so the user can edit those cells and press OK again.
                    if (curPrice == MinPrice)
                    {
                        var dgv = new DataGridViewCellStyle();
                        dgv.ForeColor = Color.Green;
                        r.Cells["原价(CNY)"].Style = dgv;
                    }
                    else if (curPrice == MaxPrice)
                    {
                        var dgv = new DataGridViewCellStyle();
                        dgv.ForeColor = Color.Red;
                        r.Cells["原价(CNY)"].Style = dgv;
                    }
                }
                labProp.Text = "绿色文字为最低价, 红色文字为最高价, 请修改[单买价]列中的最低价或最高价";
                labProp.Visible = true;
                return;
            }
            #endregion

            #region 验证 重复输入与字符控制数量
            // Both spec panels are scanned from index 1, so the control at index 0 is never
            // checked. The dictionaries work as sets of exact, case-sensitive texts.
            Dictionary<string, string> dicFirstSpec = new Dictionary<string, string>();
            Dictionary<string, string> dicSecondSpec = new Dictionary<string, string>();
            bool bCountErr = false;
            bool bSameErr = false;
            for (int i = 1; i < flpFirstSpec.Controls.Count; i++)
            {
                var tx = flpFirstSpec.Controls[i] as TextBox;
                if (tx != null)
                {
                    if (tx.Text != "")
                    {
                        // A text longer than 30 characters stops the scan at the first such box. A
                        // repeated text is coloured green and also stops the scan.
                        if (tx.Text.Length > 30)
                        {
                            bCountErr = true;
                            break;
                        }
                        if (!dicFirstSpec.ContainsKey(tx.Text))
                        {
                            dicFirstSpec.Add(tx.Text, tx.Text);
                        }
                        else
                        {
                            tx.ForeColor = Color.Green;
                            bSameErr = true;
                            break;
                        }

                    }
                }
            }
            // The second spec list is checked only while panel4 is shown. A length error is
            // reported before a duplicate error.
            if (panel4.Visible)
            {
                for (int i = 1; i < flpSecondSpec.Controls.Count; i++)
                {
                    var tx = flpSecondSpec.Controls[i] as TextBox;
                    if (tx != null)
                    {
                        if (tx.Text != "")
                        {
                            if (tx.Text.Length > 30)
                            {
                                bCountErr = true;
                                break;
                            }
                            if (!dicSecondSpec.ContainsKey(tx.Text))
                            {
                                dicSecondSpec.Add(tx.Text, tx.Text);
                            }
                            else
                            {
                                tx.ForeColor = Color.Green;
                                bSameErr = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (bCountErr == true)
            {
                XtraMessageBox.Show("当前规格文字超过30个字符(已标红)，请手动删减字符");
                return;
            }
            if (bSameErr==true)
            {
                XtraMessageBox.Show("当前规格有重复的文字(已标绿)，请手动修改文字");
                return;
            }
            #endregion

            // Save receives _item with the property, image and SKU lists built or reused above.
            // All the checks before this line have passed by the time it runs.
            Presenter.Save(_item, imgList, skuList, propList);

            #region 删除旧图片
            // Each path in _imgList that still exists on disk is deleted, except the image now set
            // as the main image. Errors are swallowed, so one locked file does not stop the other
            // deletes or the Close.
            foreach (string img in _imgList)
            {
                if (img != _item.Image_url && System.IO.File.Exists(img))
                {
                    try
                    {
                        System.IO.File.Delete(img);
                    }
                    catch { }

                }
            }
            #endregion


            #endregion
            Close();
        }

        #region 主页面相关
        /// <summary>
        /// Builds a string of pwdlen characters, each picked from the 62 letters and digits in
        /// strPwdchar using a cryptographic random generator. A length of 0 or less returns an
        /// empty string.
        /// </summary>
        private static string MakePassword(int pwdlen)
        {
            string s = "";
            int i;
            char c;
            string strPwdchar = "abcdefghijklmnopqrstuvwxyz0123456789" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //数字0～9，大小写字母
            int iRandNum;
            byte[] randBytes = new byte[4];
            using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
            {
                for (i = 0; i < pwdlen; i++)
                {
                    //获取一个随机数
                    rd.GetBytes(randBytes);
                    // Four random bytes become a UInt32, and the remainder after dividing by 62 is
                    // an index from 0 to 61, which is always inside strPwdchar.
                    iRandNum = (int)(BitConverter.ToUInt32(randBytes, 0) % (uint)strPwdchar.Length);
                    //取该随机数处的字符串
                    c = strPwdchar[iRandNum];
                    //逐位组合成最终产生的字符串
                    s = s + c;
                }
            }

            return s;
        }
        #endregion

        #region 规格
        /// <summary>
        /// In two-spec mode, choosing the spec already chosen in cmbSecondSpec is rejected and the
        /// first combo is reset to index 0. That reset raises this handler again.
        /// </summary>
        private void cmbFirstSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdbTwoSpec.Checked)
            {
                if (cmbFirstSpec.SelectedValue == cmbSecondSpec.SelectedValue)
                {
                    XtraMessageBox.Show("规格一与规格二不能选择同一规格");
                    cmbFirstSpec.SelectedIndex = 0;
                    return;
                }
            }
        }
        #endregion

    }

}
