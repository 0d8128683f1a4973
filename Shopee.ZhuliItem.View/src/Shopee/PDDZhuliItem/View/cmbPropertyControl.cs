/*
 * Shows one product attribute as a row with a label and either a drop-down of allowed options or a
 * free text box, plus an optional unit drop-down. Property must be assigned before InitCmb, which
 * fills the option list from its values. Calling InitCmbUnitList shows the text box, and from then
 * on the setters and getters read and write that box instead of the drop-down. Each option stores
 * "Value_id*original value" as its value, and GetValue returns that value joined to the displayed
 * name. Selection changes and clicks on either combo box are passed on through the two custom
 * events, with this control as the second argument.
 */
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Shopee.PDDZhuliItem.View
{
    public partial class cmbPropertyControl : UserControl
    {
        /// <summary>
        /// Handler signature for both events: the first argument is the combo box that raised the
        /// event and the second is the whole row control.
        /// </summary>
        public delegate void cmbSelectChangedHandle(object sender, object control, EventArgs e);
        /// <summary>
        /// Option list bound to cmbProperty; it is rebuilt on every InitCmb call.
        /// </summary>
        private IList<Bean> beanList;
        public delegate void cmbClickHandle(object sender, object control, EventArgs e);
        cmbSelectChangedHandle selectChangedHandler;
        cmbClickHandle clickHandler;
        Shopee.ZhuliItem.Common.GoogleTranslate Tranlate = new Shopee.ZhuliItem.Common.GoogleTranslate();
        public cmbPropertyControl()
        {
            InitializeComponent();
        }
        public bool is_brand { get; set; }
        public string cat_id { get; set; }
        public int shopId { get; set; }
        public string module_id { get; set; }
        public String attribute_type { get; set; }
        public string is_mandatory { get; set; }
        public List<string> unit_list { get; set; }
        public DorteZa.AttributesItem Property { get; set; }
        /// <summary>
        /// Any call here switches the row to text-box mode, because the setters and getters test
        /// txbProperty.Visible; the unit list is only shown when unit_list has items.
        /// </summary>
        public void InitCmbUnitList()
        {
            txbProperty.Visible = true;
            // Moves the text box up to the first row, on top of the hidden drop-down.
            this.txbProperty.Location = new System.Drawing.Point(188, 2);
            if (unit_list != null && unit_list.Count > 0)
            {
                List<Bean> UnitList = new List<Bean>();
                cmbUnitList.Visible = true;
                Bean OrderType2 = new Bean();
                // The "0" placeholder is what GetValueUnit returns when no real unit has been
                // chosen.
                OrderType2.Name = "请选择单位"; OrderType2.Value = "0";
                UnitList.Add(OrderType2);
                foreach (string unit in unit_list)
                {
                    Bean OrderType = new Bean();
                    OrderType.Name = unit; OrderType.Value = unit;
                    UnitList.Add(OrderType);
                }
                cmbUnitList.DataSource = UnitList; cmbUnitList.DisplayMember = "Name"; cmbUnitList.ValueMember = "Value";
            }
        }
        /// <summary>
        /// When isFirst is 0 the row grows from 26 to 45 pixels high, which leaves room for the
        /// designer's text box position at y 21; in either case the option list is then built
        /// without the batch-edit entry.
        /// </summary>
        public void InitCmb(int isFirst, string fromLanguage)
        {
            if (isFirst == 0)
            {
                this.Size = new System.Drawing.Size(626, 45);
            }
            InitCmb(false, fromLanguage);
        }
        /// <summary>
        /// The list always starts with the "0" not-selected entry; in batch edit, a "-1"
        /// leave-unchanged entry comes before it.
        /// </summary>
        public void InitCmb(bool isBatchEdit, string fromLanguage)
        {
            beanList = new List<Bean>();
            if (isBatchEdit)
            {
                Bean OrderType2 = new Bean();
                OrderType2.Name = "不做修改"; OrderType2.Value = "-1";
                beanList.Add(OrderType2);
            }
            Bean OrderType4 = new Bean();
            OrderType4.Name = "未选择"; OrderType4.Value = "0";
            beanList.Add(OrderType4);
            if (Property.values != null)
            {
                // Paired names are only tried for lists under 30 options and when the source
                // language is not "zh-hans"; otherwise the plain names are used.
                if (Property.values.Count < 30&&fromLanguage!= "zh-hans")
                {
                    List<string> transProList = translateProp(fromLanguage, Property);
                    // Names are only combined as "name | part" when the list has exactly one part
                    // per option; otherwise the code falls back to the plain names.
                    if (transProList.Count > 0 && transProList.Count == Property.values.Count)
                    {
                        for (int i = 0; i < Property.values.Count; i++)
                        {
                            Bean OrderType1 = new Bean();
                            OrderType1.Name =  GetPropName(Property.values[i])+" | "+ transProList[i]; OrderType1.Value = GetPropValue(Property.values[i]);
                            beanList.Add(OrderType1);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Property.values.Count; i++)
                        {
                            Bean OrderType1 = new Bean();
                            OrderType1.Name = GetPropName(Property.values[i]); OrderType1.Value = GetPropValue(Property.values[i]);
                            beanList.Add(OrderType1);
                        }
                    }
                }
                else
                {
                    foreach (DorteZa.Attributes_options pvlaue in Property.values)
                    {
                        Bean OrderType1 = new Bean();
                        OrderType1.Name = GetPropName(pvlaue); OrderType1.Value = GetPropValue(pvlaue);
                        beanList.Add(OrderType1);
                    }
                }
            }
            cmbProperty.DataSource = beanList; cmbProperty.DisplayMember = "Name"; cmbProperty.ValueMember = "Value";
        }
        /// <summary>
        /// Returns an empty name for a null option and prefers Display_value_name, falling back to
        /// translate_value.
        /// </summary>
        private string GetPropName(DorteZa.Attributes_options vlaue)
        {
            if (vlaue == null)
            {
                return "";
            }
            if (!String.IsNullOrEmpty(vlaue.Display_value_name))
            {
                return vlaue.Display_value_name;
            }
            else
            {
                return vlaue.translate_value;
            }
        }
        /// <summary>
        /// The drop-down value is the option id and its original name joined by "*"; for example,
        /// id 12 with "Red" gives "12*Red". SetPropertyValue builds the same form to select an
        /// entry.
        /// </summary>
        private string GetPropValue(DorteZa.Attributes_options vlaue)
        {
            if (vlaue == null)
            {
                return "";
            }
            string value = "";
            if (!String.IsNullOrEmpty(vlaue.Original_value_name))
            {
                value = vlaue.Original_value_name;
            }
            else
            {
                value = vlaue.original_value;
            }
            return vlaue.Value_id + "*" + value;
        }

        /// <summary>
        /// Joins every display name into one string, with commas inside a name turned into spaces
        /// and " , " after each name. It then splits that string on ASCII commas, full-width commas
        /// and "、", dropping empty pieces. An empty list comes back when the number of pieces
        /// differs from the number of options.
        /// </summary>
        private List<string> translateProp(string fromLanguage, DorteZa.AttributesItem Property)
        {
            string strText = "";
            for (int i = 0; i < Property.values.Count; i++)
            {
                strText += GetPropName(Property.values[i]).Replace(","," ") + " , ";
            }
            string translatext = strText;
            List<string> split = new List<string>(translatext.Split(new string[] { ",", "，", "、" }, StringSplitOptions.RemoveEmptyEntries));
            //如果分割的部分不等于原始列表中的元素数量，则返回空列表
            if (split.Count != Property.values.Count)
            {
                return new List<string>();
            }
            //如果分割成功，则返回分割后的字符串列表
            return split;
        }
        /// <summary>
        /// Forwards to the overload with batch edit turned off.
        /// </summary>
        public void InitCmbByParentValue(string parentValue)
        {
            InitCmbByParentValue(false, parentValue);
        }
        public void InitCmbByParentValue(bool isBatchEdit, string parentValue)
        {
        }
        /// <summary>
        /// Any non-empty star shows the red asterisk, and the brand search panel is hidden on every
        /// call.
        /// </summary>
        public void SetPropertyName(string name, string star = "")
        {
            if (star != ""){ lblStar.Visible = true;}
            lblProperty.Text = name; panelSearchBrand.Visible = false;
        }

        /// <summary>
        /// In drop-down mode the hidden text box holds the value text, with Value_format preferred
        /// over Value, so that it can build the "Vid*text" key. If that key is not in the list,
        /// SelectedValue reads back as null.
        /// </summary>
        public void SetPropertyValue(Sp_property prop)
        {
            if (txbProperty.Visible)
            {
                if (cmbUnitList.Visible&& prop.Value_unit != "")
                {
                    cmbUnitList.SelectedValue = prop.Value_unit;
                }
                txbProperty.Text = prop.Value;
            }
            else
            {
                if (!string.IsNullOrEmpty(prop.Value_format))
                {
                    txbProperty.Text = prop.Value_format;
                }
                else
                {
                    txbProperty.Text = prop.Value;
                }
                cmbProperty.SelectedValue = prop.Vid+"*"+txbProperty.Text;
                // For brand attributes with no match, these "0*" no-brand spellings are tried in
                // this order, and the first one found in the list stays selected.
                if (prop.Name_alias.IndexOf("brand", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    if (cmbProperty.SelectedValue == null)
                    {
                        cmbProperty.SelectedValue = "0" + "*" + "NoBrand";
                    }
                    if (cmbProperty.SelectedValue == null)
                    {
                        cmbProperty.SelectedValue = "0" + "*" + "Nobrand";
                    }
                    if (cmbProperty.SelectedValue == null)
                    {
                        cmbProperty.SelectedValue = "0" + "*" + "No Brand";
                    }
                    if (cmbProperty.SelectedValue == null)
                    {
                        cmbProperty.SelectedValue = "0" + "*" + "No brand";
                    }
                    if (cmbProperty.SelectedValue == null)
                    {
                        cmbProperty.SelectedValue = "0" + "*" + "no brand";
                    }
                }
            }
        }
        /// <summary>
        /// The text box takes Value as it is; the drop-down is matched on "Id*Value", for example 5
        /// and "Cotton" give "5*Cotton".
        /// </summary>
        public void SetPropertyValue(int Id, string Value, string unit="")
        {
            if (txbProperty.Visible)
            {
                if (cmbUnitList.Visible && unit != "")
                {
                    cmbUnitList.SelectedValue = unit;
                }
                txbProperty.Text = Value;
            }
            else
            {
                cmbProperty.SelectedValue = Id + "*" + Value;
            }
        }
        /// <summary>
        /// Value must already be in the "id*original" form used as the drop-down value.
        /// </summary>
        public void SetBrandPropertyValue(string Value,string Name)
        {
            cmbProperty.SelectedValue = Value;
        }
        public void SetUnit(string unit)
        {
            lblUnit.Text = unit;
        }
        public string GetValueUnit()
        {
            if (cmbUnitList.Visible == true)
            {
                // "0" means no unit was picked, including when nothing is selected.
                if (cmbUnitList.SelectedValue == null)
                {
                    return "0";
                }
                return cmbUnitList.SelectedValue.ToString();
            }
            // An empty string means this row has no unit list at all, which differs from "0".
            return "";
        }
        /// <summary>
        /// Text-box mode returns the trimmed text. Drop-down mode returns "value:name", for example
        /// "12*Red:Red", and the placeholder gives "0:未选择". An empty string comes back when nothing
        /// is selected.
        /// </summary>
        public string GetValue()
        {
            if (txbProperty.Visible)
            {
                return txbProperty.Text.Trim();
            }
            else
            {
                Bean selectValue = cmbProperty.SelectedItem as Bean;
                if (selectValue != null)
                {
                    return selectValue.Value + ":" + selectValue.Name;
                }
                return "";
            }
        }
        /// <summary>
        /// Custom accessors store subscribers in a private delegate that only
        /// cmbProperty_SelectedIndexChanged invokes.
        /// </summary>
        public event cmbSelectChangedHandle SelectChangedHandle
        {
            add { selectChangedHandler += value; }
            remove { selectChangedHandler -= value; }
        }

        /// <summary>
        /// The designer wires both cmbProperty and cmbUnitList here, so subscribers tell them apart
        /// by sender.
        /// </summary>
        private void cmbProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectChangedHandler != null)
            {
                selectChangedHandler(sender, this, new EventArgs());
            }
        }

        public event cmbClickHandle ClickHandle
        {
            add { clickHandler += value; }
            remove { clickHandler -= value; }
        }

        /// <summary>
        /// Shared by both combo boxes in the same way as the selection handler.
        /// </summary>
        private void cmbProperty_Click(object sender, EventArgs e)
        {
            if (clickHandler != null)
            {
                clickHandler(sender, this, new EventArgs());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
    }
}
