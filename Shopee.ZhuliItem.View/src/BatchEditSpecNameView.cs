/*
 * Provides a modal dialog for batch-renaming the option values inside each sku's Spec string.
 * showView stores the sku list and calls initSellPro, which asks Presenter for each item and its
 * shop and fills a five-column grid with one row per distinct option value of each item. The user
 * sets delete keywords, up to four find/replace pairs, a prefix, a suffix and a truncation mode.
 * Preview runs format and then repeatChange on every row. Every non-empty value written to the 编辑后
 * column, whether typed or set by code, is stored in DicGoodsChange. OK rewrites each sku.Spec
 * from those stored values, or from format when there is none, and then calls
 * Presenter.SaveSkuList.
 */
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    public partial class BatchEditSpecNameView : Form
    {
        /// <summary>
        /// Set by showView; nothing else in this class reads it.
        /// </summary>
        private IList<Sp_pddItem> _itemList;

        /// <summary>
        /// Read by initSellPro to build the grid and rewritten in place by btnOk_Click. A Spec is
        /// empty, a single name:value pair, or name:value pairs joined by ';'.
        /// </summary>
        private IList<Sp_sku> _skuList;

        /// <summary>
        /// Shared styles that get their colours in the constructor. Red marks a name longer than
        /// the 20-character limit used throughout this class.
        /// </summary>
        private DataGridViewCellStyle cellStyleRed = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyleBlack = new DataGridViewCellStyle();
        /// <summary>
        /// 手动变更的结果(方便当规格名重复时，替换手动变更的规格名)
        /// </summary>
        /// key:itemid-spec1
        /// value:dic
        /// dic中的key：spec1， value：编辑后的名称
        Dictionary<string, Dictionary<string, string>> DicGoodsChange = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 主持人
        /// </summary>
        public IOrderListPresenter Presenter { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchEditSpecNameView()
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
            // Many cells share these two style instances instead of each cell creating its own.
            cellStyleRed.ForeColor = Color.Red;
            cellStyleBlack.ForeColor = Color.Black;
        }

        /// <summary>
        /// Presenter must be set before this call, because initSellPro calls Presenter.GetSpItem.
        /// Returns the result of ShowDialog, which is OK only after btnOk_Click has saved.
        /// </summary>
        public DialogResult showView(IList<Sp_pddItem> itemList, IList<Sp_sku> skuList)
        {
            _itemList = itemList;
            _skuList = skuList;

            initSellPro();
            HotKey.txtInit(txtDel, " 逗号分隔多个关键词");
            DialogResult dr = this.ShowDialog();
            return dr;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 初始化规格列表
        /// </summary>
        private void initSellPro()
        {
            // Column order matters: 编辑后 is created fourth, and dgvSellPro_CellValueChanged checks
            // for it by column index 3.
            dgvSellPro.Columns.Clear();
            // 初始化表头
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "标题",
                HeaderText = "标题",
                Width = 290,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "站点",
                HeaderText = "站点",
                Width = 60,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "编辑前",
                HeaderText = "编辑前",
                Width = 270,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "编辑后",
                HeaderText = "编辑后",
                Width = 270 ,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "计数",
                HeaderText = "计数",
                Width = 50,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvSellPro.Columns[0].CellTemplate.Style.WrapMode = DataGridViewTriState.True;

            // isameId holds the item id whose data is cached in pddItem and Country.
            int isameId = 0;
            Sp_pddItem pddItem = new Sp_pddItem();

            string Country = "";
            List<string> specName1 = new List<string>();
            List<string> specName2 = new List<string>();

            List<goodsSpec> list = new List<goodsSpec>();
            int itemId = 0;
            foreach (Sp_sku sku in _skuList)
            {
                // Clears the seen-value lists when the item changes, so duplicate option values
                // are only dropped within one item.
                if (itemId > 0 && itemId != sku.Itemid)
                {
                    specName1 = new List<string>();
                    specName2 = new List<string>();
                }
                itemId = sku.Itemid;
                goodsSpec goodsSpec = new goodsSpec();
                // The item and its shop are looked up only when Itemid differs from the previous
                // sku, so consecutive skus of one item reuse pddItem and Country.
                if (isameId != sku.Itemid)
                {
                    pddItem = Presenter.GetSpItem(sku.Itemid);
                    if (goodsSpec != null)
                    {
                        isameId = sku.Itemid;
                        Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(pddItem.ShopId));
                        // Returns before any row is added, so a missing shop leaves the grid with
                        // headers only.
                        if (shop == null)
                        {
                            return;
                        }

                        Country = APIRequest.DictionCountry(APIRequest.GetShopSiteNo(shop));
                    }
                }

                goodsSpec.id = sku.Itemid;
                goodsSpec.siteNo = Country;
                goodsSpec.shopId = pddItem.ShopId;
                goodsSpec.goods_name = pddItem.Goods_name;
                string type = GetType(sku);
                string spec = "";
                switch (type)
                {
                    case "NOSPEC":
                        {
                        }
                        break;
                    case "ONESPEC":
                        {
                            goodsSpec.type = "ONESPEC";
                            // Keeps the text after the first ':'. For example, "颜色:红" gives "红".
                            // Each one-spec sku is added with no duplicate check.
                            spec = sku.Spec.Split(':')[1];
                            goodsSpec.spec1 = spec;
                            list.Add(goodsSpec);
                        }
                        break;
                    case "TWOSPEC":
                        {
                            goodsSpec.type = "TWOSPEC";
                            string[] specArry = sku.Spec.Split(';');
                            // Specs with three or more parts are skipped here. For item skus
                            // "颜色:红;尺码:S", "颜色:红;尺码:M" and "颜色:蓝;尺码:S", this gives entries (红,S),
                            // (null,M) and (蓝,null), so each value appears once.
                            if (specArry.Length == 2)
                            {
                                string spec1 = specArry[0].Split(':')[1];
                                string spec2 = specArry[1].Split(':')[1];
                                if (!specName1.Contains(spec1))
                                {
                                    goodsSpec.spec1 = spec1;
                                    specName1.Add(spec1);
                                }
                                if (!specName2.Contains(spec2))
                                {
                                    goodsSpec.spec2 = spec2;
                                    specName2.Add(spec2);
                                }

                                // An entry whose two values were both seen before adds no row.
                                if (!string.IsNullOrEmpty(goodsSpec.spec1) || !string.IsNullOrEmpty(goodsSpec.spec2))
                                {
                                    list.Add(goodsSpec);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            int index = 0;
            isameId = 0;
            specName1 = new List<string>();
            specName2 = new List<string>();
            int rowIndex;
            string key1, key2;
            foreach (goodsSpec item in list)
            {
                // Each goodsSpec entry starts a new row. A two-spec entry may add a second row
                // below.
                rowIndex = dgvSellPro.Rows.Add();
                // Only the first row of each item shows the title and site. index counts items so
                // that the shading can alternate.
                if (isameId != item.id)
                {
                    isameId = item.id;
                    index = index + 1;
                    dgvSellPro.Rows[rowIndex].Cells["标题"].Value = item.goods_name;
                    dgvSellPro.Rows[rowIndex].Cells["站点"].Value = item.siteNo;

                }
                switch (item.type)
                {
                    case "NOSPEC":
                        {
                        }
                        break;
                    case "ONESPEC":
                        {
                            key1 = item.id + "-" + item.spec1;
                            if (!string.IsNullOrEmpty(item.spec1))
                            {
                                string calcstr = calcBefore(rowIndex, item.spec1);
                                specName1.Add(key1);
                                // Every second item gets a light yellow background, which makes
                                // the row groups visible.
                                if (index % 2 == 0)
                                {
                                    dgvSellPro.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                                }
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Value = "";
                                // The Tag holds the item id. btnPrev_Click, btnOk_Click and
                                // repeatChange use it to group rows by item, and the change
                                // handler uses it to build dictionary keys.
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Tag = item.id;
                            }
                        }
                        break;
                    case "TWOSPEC":
                        {
                            key1 = item.id + "-" + item.spec1;
                            key2 = item.id + "-" + item.spec2;
                            var is1Add = false;
                            if (!string.IsNullOrEmpty(item.spec1))
                            {
                                is1Add = true;
                                string calcstr = calcBefore(rowIndex, item.spec1);

                                specName1.Add(key1);
                                if (index % 2 == 0)
                                {
                                    dgvSellPro.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                                }
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Value = ""; ;
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Tag = item.id;
                            }
                            if (!string.IsNullOrEmpty(item.spec2))
                            {
                                // When both values of the entry are new, the second value gets its
                                // own row. Otherwise it reuses the row just added.
                                if (is1Add)
                                {
                                    rowIndex = dgvSellPro.Rows.Add();
                                }
                                string calcstr = calcBefore(rowIndex, item.spec2);
                                specName2.Add(key2);
                                if (index % 2 == 0)
                                {
                                    dgvSellPro.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                                }
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Value = ""; ;
                                dgvSellPro.Rows[rowIndex].Cells["编辑后"].Tag = item.id;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Writes the simplified form of the name into 编辑前 and colours it red when it is over 20
        /// characters. It returns a "length/20" string.
        /// </summary>
        private string calcBefore(int index, string name)
        {
            DataGridViewCellStyle tmpStyle = new DataGridViewCellStyle();

            dgvSellPro.Rows[index].Cells["编辑前"].Value = ToSimplified(name);
            if (name.Length > 20)
            {
                tmpStyle.ForeColor = System.Drawing.Color.Red;
                dgvSellPro.Rows[index].Cells["编辑前"].Style = tmpStyle;
            }
            else
            {
                tmpStyle.ForeColor = System.Drawing.Color.Black;
                dgvSellPro.Rows[index].Cells["编辑前"].Style = tmpStyle;
            }
            return (name.Length) + "/20";
        }

        /// <summary>
        /// Builds the text for the 计数 column. For example, "红色" gives "2/20".
        /// </summary>
        private string calcCount(string name)
        {

            return name.Length + "/20";
        }


        /// <summary>
        /// Applies the dialog's rules in a fixed order: delete keywords, then find/replace pairs 1
        /// to 4, then prefix, then suffix, then truncation. Each step sees the result of the
        /// previous one. For example, with "红色款式", delete "款式", find1 "红" → "黑" and prefix "新", the
        /// result is "新黑色".
        /// </summary>
        private string format(string name)
        {
            // Keywords may be separated by ASCII or full-width commas, and empty pieces are
            // dropped. ToTraditional returns its input unchanged, so all these texts are used
            // exactly as typed.
            List<string> DelKeyWord = new
                List<string>(ToTraditional(this.txtDel.Text).Split(new char[] { ',', '，' }
                , StringSplitOptions.RemoveEmptyEntries));
            foreach (var key in DelKeyWord)
            {
                if (name.Contains(key))
                {
                    name = name.Replace(key, "");
                }
            }
            // An empty find text is skipped because string.Replace throws on an empty search
            // string. An empty replacement text deletes the match.
            if (!string.IsNullOrEmpty(txtFind.Text))
            {
                name = name.Replace(ToTraditional(txtFind.Text), ToTraditional(txtReplace.Text));
            }
            if (!string.IsNullOrEmpty(txtFind2.Text))
            {
                name = name.Replace(ToTraditional(txtFind2.Text), ToTraditional(txtReplace2.Text));
            }
            if (!string.IsNullOrEmpty(txtFind3.Text))
            {
                name = name.Replace(ToTraditional(txtFind3.Text), ToTraditional(txtReplace3.Text));
            }
            if (!string.IsNullOrEmpty(txtFind4.Text))
            {
                name = name.Replace(ToTraditional(txtFind4.Text), ToTraditional(txtReplace4.Text));
            }
            if (!string.IsNullOrEmpty(txtPrefix.Text))
            {
                name = ToTraditional(txtPrefix.Text) + name;
            }
            if (!string.IsNullOrEmpty(txtSuffix.Text))
            {
                name = name + ToTraditional(txtSuffix.Text);
            }
            // Over 20 characters, the first or the last 20 are kept, depending on the radio
            // choice. With "不截取字符" the name stays long and is later coloured red, and btnOk_Click
            // then refuses to save.
            if (name.Length > 20)
            {
                if (rdbFromFront.Checked)
                {
                    name = name.Substring(0, 20);
                }
                else if (rdbFromBehind.Checked)
                {
                    name = name.Substring(name.Length - 20);
                }
            }
            return name;
        }

        /// <summary>
        /// 手动替换
        /// </summary>
        /// <param name="Itemid"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string manualChange(int Itemid, string name)
        {
            // Looks up a stored value by "itemid-original value" and then by the original value.
            // It returns "" when nothing is stored, and callers then fall back to format. The name
            // must be in simplified form to match the keys taken from 编辑前.
            string result = "";
            string id = Itemid + "-" + name;

            if (DicGoodsChange.ContainsKey(id) && DicGoodsChange.ContainsKey(id))
            {
                result = DicGoodsChange[id][name];
            }

            return result;
        }

        /// <summary>
        /// 避免重复
        /// </summary>
        /// <returns></returns>
        private string repeatChange(string itemId, string itemName, int count)
        {
            // Scans every row. At the first row of the same item whose 编辑后 already equals
            // itemName, it appends count. When no row matches, it returns itemName unchanged.
            string result = itemName;
            string id, name;
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                id = Convert.ToString(row.Cells["编辑后"].Tag);
                name = Convert.ToString(row.Cells["编辑后"].Value);
                if (itemId == id && itemName == name)
                {
                    // count is the row's 1-based position within its item, not a duplicate
                    // counter. For rows "红", "蓝", "红" of one item, the third row becomes "红3".
                    name = name + count;
                    if (name.Length > 20)
                    {
                        if (rdbFromFront.Checked)
                        {
                            // Cuts enough characters to keep the number visible. A 20-character
                            // name with count 12 becomes its first 18 characters plus "12". "From
                            // behind" keeps the last 20 characters, which still end with the
                            // number.
                            name = name.Substring(0, 20 - count.ToString().Length);
                            name = name + count;
                        }
                        else if (rdbFromBehind.Checked)
                        {
                            name = name.Substring(name.Length - 20);
                        }

                    }
                    result = name;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 预览(解决多次预览计数问题)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Recomputes every 编辑后 cell from its 编辑前 text, so any manual edits in the grid are
            // overwritten.
            int count = 0;
            string lastItemId = "";
            string itemId = "";
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                // Clearing the column first means repeatChange only finds names already produced
                // in this pass, not values left from an earlier preview.
                row.Cells["编辑后"].Value = "";
            }

            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                itemId = Convert.ToString(row.Cells["编辑后"].Tag);
                // Rows of one item are next to each other, so count restarts whenever the Tag
                // changes.
                if (lastItemId != itemId)
                {
                    lastItemId = itemId;
                    count = 0;
                }
                count++;
                // Resets the red that calcBefore applied, so only the new name is flagged.
                row.Cells["编辑前"].Style = cellStyleBlack;
                string name = DataConvert.ToString(row.Cells["编辑前"].Value);
                name = format(name);
                name = repeatChange(itemId, name, count);
                // Setting this value raises dgvSellPro_CellValueChanged, which stores the name in
                // DicGoodsChange. btnOk_Click then saves this previewed name through manualChange.
                row.Cells["编辑后"].Value = name;

                if (name.Length > 20)
                {
                    row.Cells["编辑后"].Style = cellStyleRed;
                }
                else
                {
                    row.Cells["编辑后"].Style = cellStyleBlack;
                }
                row.Cells["计数"].Value = calcCount(name);
            }
        }

        /// <summary>
        /// Saving happens in three passes. The first fills blank 编辑后 cells, the second refuses to
        /// save if any name is too long, and the third rewrites every sku.Spec.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            // 确定的时候就进行了重复性校验
            int count = 0;
            string lastItemId = "";
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                string itemId = Convert.ToString(row.Cells["编辑后"].Tag);
                if (lastItemId != itemId)
                {
                    lastItemId = itemId;
                    count = 0;
                }
                count++;
                string name = DataConvert.ToString(row.Cells["编辑后"].Value);
                // A blank cell means the row was never previewed or edited, so it gets the same
                // format and repeatChange result that preview would give. That value is also
                // stored through the change handler.
                if (string.IsNullOrEmpty(name))
                {
                    name = format(DataConvert.ToString(row.Cells["编辑前"].Value));
                    row.Cells["编辑后"].Value = repeatChange(itemId, name, count);
                }
            }

            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                string name = DataConvert.ToString(row.Cells["编辑后"].Value);
                // Returns with the dialog still open and nothing saved, so the user can fix the
                // name.
                if (name.Length > 20)
                {
                    XtraMessageBox.Show("规格字符长度超出,请先修改规格");
                    return;
                }
            }
            string type;
            string spec;
            string spec1;
            string spec2;
            string spec1Confo = "";
            string[] arr;
            foreach (Sp_sku sku in _skuList)
            {
                type = GetType(sku);
                spec = "";
                spec1 = "";
                spec2 = "";
                spec1Confo = "";
                switch (type)
                {
                    case "NOSPEC":
                        {
                        }
                        break;
                    case "ONESPEC":
                        {
                            string[] arry = sku.Spec.Split(';');
                            string dataSpec = "";
                            // Keeps the dimension name before the ':' and rebuilds "name:value"
                            // with the stored or formatted value. The value is simplified first so
                            // that it matches the keys taken from 编辑前.
                            spec = sku.Spec.Split(':')[0];
                            spec1 = arry[0].Split(':')[1];
                            spec1 = ToSimplified(spec1);
                            dataSpec = manualChange(sku.Itemid, spec1);
                            if (string.IsNullOrEmpty(dataSpec))
                            {
                                dataSpec = format(spec1);
                            }
                            sku.Spec = spec + ":" + dataSpec;
                        }
                        break;
                    case "TWOSPEC":
                        {
                            arr = sku.Spec.Split(';');
                            string dataSpec1 = "";
                            string dataSpec2 = "";
                            // Specs with three or more parts are left as they are. Both values are
                            // looked up separately, so a value that appears in both dimensions of
                            // one item uses the same stored entry.
                            if (arr.Length == 2)
                            {
                                spec = arr[0].Split(':')[0];
                                spec2 = arr[1].Split(':')[0];
                                spec1 = arr[0].Split(':')[1];
                                spec1Confo = arr[1].Split(':')[1];
                                spec1 = ToSimplified(spec1);
                                spec1Confo = ToSimplified(spec1Confo);
                                dataSpec1 = manualChange(sku.Itemid, spec1);
                                if (string.IsNullOrEmpty(dataSpec1))
                                {
                                    dataSpec1 = format(spec1);
                                }

                                dataSpec2 = manualChange(sku.Itemid, spec1Confo);
                                if (string.IsNullOrEmpty(dataSpec2))
                                {
                                    dataSpec2 = format(spec1Confo);
                                }

                                sku.Spec = spec + ":" + dataSpec1 + ";" + spec2 + ":" + dataSpec2;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }

            // The sku objects in the caller's list have already been changed above; this call
            // passes that same list on.
            Presenter.SaveSkuList(_skuList);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns "" for null or empty input; otherwise converts traditional Chinese characters to
        /// simplified through PDDZhuliUtil. Spec values are therefore saved in simplified form.
        /// </summary>
        private string ToSimplified(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return PDDZhuliUtil.TraditionalToSimplified(text);
        }

        /// <summary>
        /// Returns its input unchanged, so find, replace, prefix, suffix and keyword texts are
        /// compared exactly as typed.
        /// </summary>
        private string ToTraditional(string text)
        {

            return text;
        }

        /// <summary>
        /// Returns "" for a null sku and "NOSPEC" for an empty Spec. It returns "ONESPEC" when
        /// there is no ';' and "TWOSPEC" otherwise, even for three or more parts, which later
        /// Length == 2 checks then skip.
        /// </summary>
        private string GetType(Sp_sku sku)
        {
            if (sku == null)
            {
                return "";
            }
            string type = "";
            if (string.IsNullOrEmpty(sku.Spec))
            {
                type = "NOSPEC";
            }
            else if (sku.Spec.Split(';').Length == 1)
            {
                type = "ONESPEC";
            }
            else
            {
                type = "TWOSPEC";
            }

            return type;
        }

        private void dgvSellPro_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Index 3 is the 编辑后 column because of the order in initSellPro. The handler runs for
            // edits made by code as well as typed ones.
            if (e.ColumnIndex == 3)//编辑后列
            {
                string oldValue = DataConvert.ToString(dgvSellPro.Rows[e.RowIndex].Cells["编辑前"].Value);

                string EditedValue = DataConvert.ToString(dgvSellPro.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                int Itemid = DataConvert.ToInt(dgvSellPro.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag);
                if (!string.IsNullOrEmpty(EditedValue))    //将修改规格信息存储起来
                {
                    // The key and the inner key both use the original simplified value, matching
                    // how manualChange builds its lookup. Empty values are never stored.
                    string dicKey = Itemid + "-" + oldValue;
                    if (DicGoodsChange.ContainsKey(dicKey))
                    {
                        DicGoodsChange[dicKey][oldValue] = EditedValue;
                    }
                    else
                    {
                        DicGoodsChange.Add(dicKey, new Dictionary<string, string>()
                        {
                            { oldValue ,EditedValue}
                        });
                    }
                }
                // Keeps the colour and the 计数 text in step with every change, including ones made
                // by code.
                if (EditedValue.Length > 20)
                {
                    dgvSellPro.Rows[e.RowIndex].Cells["编辑后"].Style = cellStyleRed;
                }
                else
                {
                    dgvSellPro.Rows[e.RowIndex].Cells["编辑后"].Style = cellStyleBlack;
                }
                dgvSellPro.Rows[e.RowIndex].Cells["计数"].Value = calcCount(EditedValue);
            }
        }
    }
}
