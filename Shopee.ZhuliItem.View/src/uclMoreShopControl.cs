/*
 * Shows one shop as a row with a selection checkbox, a shipping-template list and five cascading
 * category lists, and records the choices in public properties and in the _item record. InitShop
 * must run first: it fills the template list, loads top-level categories through
 * OrderListPresenter, wires the category handlers and, when an item is passed, restores its
 * template and categories through SetCategory. Each category selection loads the children of the
 * chosen key into the next list and unbinds the deeper lists. Selections at levels three to five
 * call SetCatetogryIds, which rebuilds CateId, Warehouse and the names and id on _item.
 * IsLoadFirst holds back focus jumps and name clearing while selections are restored in code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.View
{
    public partial class uclMoreShopControl : UserControl
    {
        #region 属性

        /// <summary>
        /// Must be assigned before InitShop, because InitFirstSortCmb2 fetches every category list
        /// through it.
        /// </summary>
        public IOrderListPresenter OrderListPresenter { get; set; }

        /// <summary>
        /// Mirrors checkBox1 through checkBox1_CheckedChanged, so it also follows SetCheck and
        /// InitShop.
        /// </summary>
        public bool Checked { get; private set; }

        public string TemplateName { get; private set; }

        /// <summary>
        /// Value of the selected template entry, which is "0" for the leading "选择全部" entry.
        /// </summary>
        public string TemplateId { get; private set; }

        /// <summary>
        /// Key of the level (three, four or five) passed to SetCatetogryIds.
        /// </summary>
        public string CateId { get; private set; }

        /// <summary>
        /// Each holds the Value of its list's selected entry, a category key as a string, not the
        /// display name; "0" means the placeholder entry.
        /// </summary>
        public string CategoryFirst { get; private set; }
        public string CategorySecond { get; private set; }
        public string CategoryThird { get; private set; }
        public string CategoryFourth { get; private set; }
        public string CategoryFive { get; private set; }

        /// <summary>
        /// Site number followed by the chosen keys joined with "-"; for site S with keys 100, 200
        /// and 300 at level three it reads "S-100-200-300".
        /// </summary>
        public string Warehouse { get; private set; }

        public int ShopId { get; private set; }

        /// <summary>
        /// Site number for which InitFirstSortCmb2 starts no background translation.
        /// </summary>
        private string TaiWan = "TWD";

        #endregion

        #region 构造

        /// <summary>
        /// While true, the category handlers neither clear deeper names on _item nor open the next
        /// dropdown; SetCategory sets and clears it, and InitShop's delayed thread clears it.
        /// </summary>
        bool IsLoadFirst = true;
        /// <summary>
        /// Shop given to InitShop; its type and site number choose which category tree is loaded.
        /// </summary>
        public Sys_shop _shop = new Sys_shop();

        /// <summary>
        /// Collects the chosen template id, category names, Cat_id and Warehouse as the user makes
        /// selections.
        /// </summary>
        public Sp_pddItem _item = new Sp_pddItem();
        public uclMoreShopControl()
        {
            InitializeComponent();
        }
        #endregion
        #region 事件
        /// <summary>
        /// Panel边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelbar11_Paint(object sender, PaintEventArgs e)
        {
            // Gray dashed line, 4 units drawn and 2 skipped, along the top edge; at 800 long it
            // runs past the 720-wide control, so it spans the whole row.
            Pen p = new Pen(Color.Gray, 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            p.DashPattern = new float[] { 4, 2 };
            e.Graphics.DrawLine(p, 0, 0, 800, 0);
        }
        #endregion

        #region SetCheck(设置复选框的选择状态)
        /// <summary>
        /// 设置复选框的选择状态
        /// </summary>
        /// <param name="ischeck">状态</param>
        public void SetCheck(bool ischeck)
        {
            // Goes through the checkbox so that CheckedChanged keeps Checked in step.
            checkBox1.Checked = ischeck;
        }
        #endregion

        public void SetTemplate(string value, string name)
        {
            // FindString matches an entry whose text starts with name, ignoring case; the
            // selection itself is then made by value.
            if (!string.IsNullOrEmpty(name) && cmbTemplate.FindString(name) > -1)
            {
                cmbTemplate.SelectedValue = value;
            }
        }

        public void SetCategory(Sp_pddItem item)
        {
            // Raised so the handlers fired by the selections below neither clear names nor pop
            // open dropdowns.
            IsLoadFirst = true;
            foreach (Bean bean in cmbSortFirst.Items)
            {
                // Entries may read "name | translation"; only the part before the bar is compared
                // with the stored name, so "Shoes | 鞋" matches "Shoes". Entries without a bar are
                // compared whole.
                string[] cates = bean.Name.Split('|');
                if (cates.Length == 2)
                {
                    if (cates[0].Trim() == DataConvert.ToString(item.Category_name))
                    {
                        cmbSortFirst.SelectedItem = bean;
                        break;
                    }
                }
                else if (bean.Name == DataConvert.ToString(item.Category_name))
                {
                    cmbSortFirst.SelectedItem = bean;
                    break;
                }
            }


            // This loop sees the list that the first-level selection above has just loaded through
            // cmbSortFirst_SelectedIndexChanged; each later loop depends on the one before it in
            // the same way.
            foreach (Bean bean in cmbSortSecond.Items)
            {
                string[] cates = bean.Name.Split('|');
                if (cates.Length == 2)
                {
                    if (cates[0].Trim() == DataConvert.ToString(item.Category_name2))
                    {
                        cmbSortSecond.SelectedItem = bean;
                        break;
                    }
                }
                else if (bean.Name == DataConvert.ToString(item.Category_name2))
                {
                    cmbSortSecond.SelectedItem = bean;
                    break;
                }

            }
            foreach (Bean bean in cmbSortThird.Items)
            {
                string[] cates = bean.Name.Split('|');
                if (cates.Length == 2)
                {
                    if (cates[0].Trim() == DataConvert.ToString(item.Category_name3))
                    {
                        cmbSortThird.SelectedItem = bean;
                        break;
                    }
                }
                else if (bean.Name == DataConvert.ToString(item.Category_name3))
                {
                    cmbSortThird.SelectedItem = bean;
                    break;
                }
            }
            foreach (Bean bean in cmbSortFourth.Items)
            {
                string[] cates = bean.Name.Split('|');
                if (cates.Length == 2)
                {
                    if (cates[0].Trim() == DataConvert.ToString(item.Category_name4))
                    {
                        cmbSortFourth.SelectedItem = bean;
                        break;
                    }
                }
                else if (bean.Name == DataConvert.ToString(item.Category_name4))
                {
                    cmbSortFourth.SelectedItem = bean;
                    break;
                }
            }
            foreach (Bean bean in cmbSortFive.Items)
            {
                string[] cates = bean.Name.Split('|');
                if (cates.Length == 2)
                {
                    if (cates[0].Trim() == DataConvert.ToString(item.Category_name5))
                    {
                        cmbSortFive.SelectedItem = bean;
                        break;
                    }
                }
                else if (bean.Name == DataConvert.ToString(item.Category_name5))
                {
                    cmbSortFive.SelectedItem = bean;
                    break;
                }
            }
            IsLoadFirst = false;
        }

        public void InitShop(Sys_shop shop, IList<Pdd_template> templateList, IList<Sp_pddCategory> categoryList, Sp_pddItem item = null)
        {
            checkBox1.Text = shop.Name;
            ShopId = shop.Id;
            this._shop = shop;

            //运费模板
            IList<Bean> listTemplate = new List<Bean>();

            // Leading entry with value "0", placed before the real templates.
            Bean all = new Bean();
            all.Value = "0";
            all.Name = "选择全部";
            listTemplate.Add(all);

            foreach (var template in templateList)
            {
                Bean bean = new Bean();
                bean.Value = DataConvert.ToString(template.Templateid);
                bean.Name = template.Templatename;
                listTemplate.Add(bean);
            }

            // cmbTemplate's handler is wired in the designer, so selection changes caused by this
            // binding already update TemplateId, TemplateName and _item.templateid.
            cmbTemplate.DataSource = listTemplate;
            cmbTemplate.DisplayMember = "Name";
            cmbTemplate.ValueMember = "Value";

            // Loads the top-level categories (parent key 0) before the handlers below are
            // attached, so this first binding does not start the cascade.
            InitFirstSortCmb2(cmbSortFirst, shop, 0);

            // Lower lists that are already loaded go back to their first entry.
            if (cmbSortSecond.SelectedIndex > 0)
            {
                cmbSortSecond.SelectedIndex = 0;
            }
            if (cmbSortThird.SelectedIndex > 0)
            {
                cmbSortThird.SelectedIndex = 0;
            }

            if (cmbSortFourth.SelectedIndex > 0)
            {
                cmbSortFourth.SelectedIndex = 0;
            }

            if (cmbSortFive.SelectedIndex > 0)
            {
                cmbSortFive.SelectedIndex = 0;
            }

            cmbSortFirst.SelectedIndexChanged += new System.EventHandler(this.cmbSortFirst_SelectedIndexChanged);
            cmbSortSecond.SelectedIndexChanged += new System.EventHandler(this.cmbSortSecond_SelectedIndexChanged);
            cmbSortThird.SelectedIndexChanged += new System.EventHandler(this.cmbSortThird_SelectedIndexChanged);
            cmbSortFourth.SelectedIndexChanged += new System.EventHandler(this.cmbSortFourth_SelectedIndexChanged);
            cmbSortFive.SelectedIndexChanged += new System.EventHandler(this.cmbSortFive_SelectedIndexChanged);

            // The template is matched by the string form of the item's id, which must equal a
            // Bean.Value built from Templateid.
            if (item != null)
            {
                checkBox1.Checked = true;
                cmbTemplate.SelectedValue = item.templateid.ToString();
                SetCategory(item);
            }

            // Worker thread clears IsLoadFirst after about 2.2 seconds, ending the quiet period
            // for selections made during startup even when no item was restored.
            System.Threading.Thread thread = new System.Threading.Thread(
            new System.Threading.ThreadStart(() =>
            {
                System.Threading.Thread.Sleep(2222);
                IsLoadFirst = false;
            }));

            thread.Start();
        }
        /// <summary>
        /// 第一级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when the list has just been unbound.
            Bean item = cmbSortFirst.SelectedItem as Bean;
            if (item != null)
            {
                CategoryFirst = item.Value;
                // The "0" placeholder loads nothing and leaves the deeper lists as they are.
                if (item.Value != "0")
                {
                    InitFirstSortCmb2(cmbSortSecond, this._shop, DataConvert.ToInt(item.Value));
                    // Unbinding the deeper lists drops choices that belonged to the previous
                    // parent.
                    cmbSortFive.DataSource = null;
                    cmbSortFourth.DataSource = null;
                    cmbSortThird.DataSource = null;
                    if (!IsLoadFirst)
                    {
                        // Names at levels three to five are dropped so that a path under the
                        // previous parent is not kept on _item.
                        _item.Category_name3 = "";
                        _item.Category_name4 = "";
                        _item.Category_name5 = "";
                        // Opens the next list so the user goes straight down the tree.
                        cmbSortSecond.Focus();
                        cmbSortSecond.DroppedDown = true;
                    }
                }
            }
        }
        /// <summary>
        /// 第二级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = cmbSortSecond.SelectedItem as Bean;
            if (item != null)
            {
                CategorySecond = item.Value;
                if (item.Value != "0")
                {
                    InitFirstSortCmb2(cmbSortThird, this._shop, DataConvert.ToInt(item.Value));
                    cmbSortFive.DataSource = null;
                    cmbSortFourth.DataSource = null;
                    if (!IsLoadFirst)
                    {
                        _item.Category_name3 = "";
                        _item.Category_name4 = "";
                        _item.Category_name5 = "";
                        cmbSortThird.Focus();
                        cmbSortThird.DroppedDown = true;
                    }
                }
            }
        }
        /// <summary>
        /// 设置类目ID
        /// </summary>
        /// <param name="cateLevel"></param>
        private void SetCatetogryIds(int cateLevel)
        {
            if (this._shop != null)
            {
                string name = "";
                // Builds the key path up to the given level; any other level leaves name empty,
                // and Warehouse then holds only the site number and "-".
                if (cateLevel == 3)
                {
                    name = CategoryFirst + "-" + CategorySecond + "-" + CategoryThird;
                    CateId = CategoryThird;
                }
                else if (cateLevel == 4)
                {
                    name = CategoryFirst + "-" + CategorySecond + "-" + CategoryThird + "-" + CategoryFourth;
                    CateId = CategoryFourth;
                }
                else if (cateLevel == 5)
                {
                    name = CategoryFirst + "-" + CategorySecond + "-" + CategoryThird + "-" + CategoryFourth + "-" + CategoryFive;
                    CateId = CategoryFive;
                }
                name = Shopee.ZhuliItem.Common.APIRequest.GetShopSiteNo(this._shop) + "-" + name;
                Warehouse = name;
            }
            // Provisional id, replaced below by the deepest level that is selected.
            _item.Cat_id = CateId;
            _item.Warehouse = Warehouse;
            // Names are taken from what each list currently shows, with any " | translation" part
            // removed.
            Bean item = cmbSortFirst.SelectedItem as Bean;
            if (item != null)
            {
                string[] cates = item.Name.Split('|');
                if (cates.Length == 2)
                {
                    _item.Category_name = cates[0].Trim();
                }
                else
                {
                    _item.Category_name = item.Name;
                }
            }
            // The second level has no "0" check, so its Value, even the placeholder "0", becomes
            // Cat_id when no deeper real entry is selected.
            Bean item2 = cmbSortSecond.SelectedItem as Bean;
            if (item2 != null)
            {
                string[] cates = item2.Name.Split('|');
                if (cates.Length == 2)
                {
                    _item.Category_name2 = cates[0].Trim();
                }
                else
                {
                    _item.Category_name2 = item2.Name;
                }
                cateLevel = 2;
                _item.Cat_id = item2.Value;
            }
            // Levels three to five count only for an entry whose value is not "0", and each one
            // replaces Cat_id; with key 200 at level two, 300 at level three and the placeholder
            // at level four, Cat_id ends as "300".
            Bean item3 = cmbSortThird.SelectedItem as Bean;
            if (item3 != null)
            {
                if (item3.Value != "0")
                {
                    string[] cates = item3.Name.Split('|');
                    if (cates.Length == 2)
                    {
                        _item.Category_name3 = cates[0].Trim();
                    }
                    else
                    {
                        _item.Category_name3 = item3.Name;
                    }
                    cateLevel = 3;
                    _item.Cat_id = item3.Value;
                }
            }
            Bean item4 = cmbSortFourth.SelectedItem as Bean;
            if (item4 != null)
            {
                if (item4.Value != "0")
                {
                    // If the fourth list has real entries but the selected index is below 1, the
                    // user is warned and the method returns, leaving Cat_id at the third-level key
                    // and skipping level five.
                    if (cmbSortFourth.Items.Count > 1)
                    {
                        if (cmbSortFourth.SelectedIndex < 1)
                        {
                            MessageBox.Show("请选择第四级类目");
                            return;
                        }
                    }
                    string[] cates = item4.Name.Split('|');
                    if (cates.Length == 2)
                    {
                        _item.Category_name4 = cates[0].Trim();
                    }
                    else
                    {
                        _item.Category_name4 = item4.Name;
                    }
                    cateLevel = 4;
                    _item.Cat_id = item4.Value;

                }
            }
            Bean item5 = cmbSortFive.SelectedItem as Bean;
            if (item5 != null)
            {
                if (item5.Value != "0")
                {
                    // Same check for level five: the method returns before the fifth-level name
                    // and key are recorded.
                    if (cmbSortFive.Items.Count > 1)
                    {
                        if (cmbSortFive.SelectedIndex < 1)
                        {
                            MessageBox.Show("请选择第五级类目");
                            return;
                        }
                    }
                    string[] cates = item5.Name.Split('|');
                    if (cates.Length == 2)
                    {
                        _item.Category_name5 = cates[0].Trim();
                    }
                    else
                    {
                        _item.Category_name5 = item5.Name;
                    }
                    cateLevel = 5;
                    _item.Cat_id = item5.Value;
                }
            }
        }
        /// <summary>
        /// 第三级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = cmbSortThird.SelectedItem as Bean;
            if (item != null)
            {
                CategoryThird = item.Value;
                if (item.Value != "0")
                {
                    InitFirstSortCmb2(cmbSortFourth, this._shop, DataConvert.ToInt(item.Value));
                    cmbSortFive.DataSource = null;
                    if (!IsLoadFirst)
                    {
                        _item.Category_name4 = "";
                        _item.Category_name5 = "";
                    }
                    // The dropdown opens only when level four has real choices beyond the
                    // placeholder.
                    if (!IsLoadFirst && cmbSortFourth.Items.Count > 1)
                    {
                        cmbSortFourth.Focus();
                        cmbSortFourth.DroppedDown = true;

                    }

                    // With no fourth-level children, only the placeholder, a loaded fifth list
                    // goes back to its first entry. An empty fifth list gets a single "无需选择" entry
                    // so it still shows something.
                    if (cmbSortFourth.Items.Count == 1 && cmbSortFive.Items.Count > 1)
                    {
                        cmbSortFive.SelectedIndex = 0;
                    }
                    else if (cmbSortFive.Items.Count == 0)
                    {
                        IList<Bean> allbean = new List<Bean>();
                        Bean all = new Bean();
                        all.Value = "0";
                        all.Name = "无需选择";
                        allbean.Add(all);
                        cmbSortFive.DataSource = allbean;
                        cmbSortFive.DisplayMember = "Name";
                        cmbSortFive.ValueMember = "Value";
                    }
                }

            }
            // Runs even for a null or "0" selection, so _item is rebuilt on every change at this
            // level.
            SetCatetogryIds(3);
        }

        /// <summary>
        /// 按父级类目加载分类下拉列表
        /// </summary>
        /// <param name="cmbItem"></param>
        /// <param name="shopItem"></param>
        /// <param name="parentId"></param>
        private void InitFirstSortCmb2(ComboBox cmbItem, Sys_shop shopItem, int parentId = 0)
        {
            // Shop type and site number pick which category set is queried.
            int shopType = Shopee.ZhuliItem.Common.APIRequest.GetShopType(shopItem);
            IList<Sp_pddCategory> shopList = new List<Sp_pddCategory>();

            string SiteNo = Shopee.ZhuliItem.Common.APIRequest.GetShopSiteNo(shopItem);
            shopList = OrderListPresenter.getCategoryItemByParentKey(parentId, SiteNo, shopType);
            // Translation starts only when the first three entries have no translation, the site
            // is neither TaiWan's code nor empty, and the shop type is 10; a list of two or fewer
            // entries never starts it.
            if (shopList != null && shopList.Count > 2 &&
                string.IsNullOrEmpty(shopList[0].nameTranslate) &&
                string.IsNullOrEmpty(shopList[1].nameTranslate) &&
                string.IsNullOrEmpty(shopList[2].nameTranslate) &&
                SiteNo != TaiWan && SiteNo != "" && shopType == 10)
            {//需要翻译、异步翻译


                // The worker thread translates while this thread polls up to five times, sleeping
                // 999 ms and fetching again each time, and stops once the first entry has a
                // translation. This can hold the handler about five seconds, after which the list
                // is shown as fetched, translated or not.
                System.Threading.Thread thread = new System.Threading.Thread(
                            new System.Threading.ThreadStart(() =>
                            {
                                OrderListPresenter.TranslateCategroyByStep(shopList, SiteNo);

                            }));

                thread.Start();
                for (int i = 0; i < 5; i++)
                {
                    if (shopList != null && shopList.Count > 0 && string.IsNullOrEmpty(shopList[0].nameTranslate))
                    {
                        System.Threading.Thread.Sleep(999);
                        shopList = OrderListPresenter.getCategoryItemByParentKey(parentId, SiteNo, shopType);
                    }
                    else
                    {
                        break;
                    }
                }


            }

            // A null result leaves cmbItem's current binding as it was.
            if (shopList != null)
            {
                IList<Bean> listCategory = new List<Bean>();

                // Every list starts with a "0" entry; its text is "无需选择" when the parent has no
                // children, so Items.Count == 1 means there is nothing to choose.
                Bean all = new Bean();
                all.Value = "0";
                all.Name = "请选择";
                if (shopList.Count == 0)
                {
                    all.Name = "无需选择";
                }
                listCategory.Add(all);

                foreach (var obj in shopList)
                {
                    Bean bean = new Bean();
                    bean.Value = obj.keys.ToString();
                    // The translation is appended only for shop types below 2; other types show
                    // the raw name.
                    if (!string.IsNullOrEmpty(obj.nameTranslate) && shopType < 2)
                    {
                        bean.Name = obj.name + " | " + obj.nameTranslate;
                    }
                    else
                    {
                        bean.Name = obj.name;
                    }
                    listCategory.Add(bean);
                }

                // Binding a new list moves the selection, so once the handlers are attached this
                // can start the next step of the cascade.
                cmbItem.DataSource = listCategory;
                cmbItem.DisplayMember = "Name";
                cmbItem.ValueMember = "Value";
            }
        }

        /// <summary>
        /// 是否选择此店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Checked = checkBox1.Checked;
        }

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = cmbTemplate.SelectedItem as Bean;
            if (item != null)
            {
                // TemplateId and TemplateName stay strings, while _item gets the integer form, 0
                // for the "选择全部" entry.
                TemplateId = item.Value;
                TemplateName = item.Name;
                _item.templateid = DataConvert.ToInt(item.Value);
            }
        }


        private void cmbSortFourth_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = cmbSortFourth.SelectedItem as Bean;
            if (item != null)
            {
                CategoryFourth = item.Value;
                if (item.Value != "0")
                {
                    // Loads the fifth level under the chosen fourth-level key.
                    InitFirstSortCmb2(cmbSortFive, this._shop, DataConvert.ToInt(item.Value));
                    if (!IsLoadFirst && cmbSortFive.Items.Count > 1)
                    {
                        cmbSortFive.Focus();
                        cmbSortFive.DroppedDown = true;

                    }
                }

            }
            SetCatetogryIds(4);
        }

        private void cmbSortFive_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bean item = cmbSortFive.SelectedItem as Bean;
            if (item != null)
            {
                // The last level loads nothing further; SetCatetogryIds(5) then records the full
                // five-key path.
                CategoryFive = item.Value;
            }
            SetCatetogryIds(5);
        }

    }
}
