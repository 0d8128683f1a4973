/*
 * Shows a dialog where the user picks a category for one shop from up to four cascading drop-down
 * lists, and returns the choice through the commonproperty property. The constructor fills the
 * first list. The SelectedIndexChanged handler of each of the first three lists reloads the next
 * list, using the selected item's Value as the parent id. A shop whose record has Istmall == 1 is
 * served by ToolServer.Pdd.Item.pddGoodsCatsGet; any other shop found is served by
 * PDDZhuliUtil.GetSort with a level string. OK turns the four selections into a PDDCommonProperty,
 * or null when the first two levels are unset, and closes with DialogResult.OK; Cancel closes with
 * DialogResult.Cancel.
 */
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 复制淘宝-修改类目
    /// </summary>
    public class CopyTBEditCatsView : Form
    {
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private IContainer components=null;
        /// <summary>
        /// Last level of the cascade. In btnOk_Click its selected Value replaces the third level's
        /// id unless the item shown is the 无需选择 placeholder.
        /// </summary>
        private ComboBox cmbSortFourth;
        private DevExpress.XtraEditors.SimpleButton btnRreshSort;
        private ComboBox cmbSortThird;
        private ComboBox cmbSortSecond;
        /// <summary>
        /// Top level of the cascade, filled once by the constructor. Each change of its selection
        /// rebuilds the second list and, through that, the lists below it.
        /// </summary>
        private ComboBox cmbSortFirst;
        private Label label12;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        /// <summary>
        /// 类目属性
        /// </summary>
        public Shopee.ZhuliItem.Common.PDDCommonProperty commonproperty { get; set; }

        /// <summary>
        /// Shop id kept as a string. Each handler converts it with DataConvert.ToInt before
        /// reloading a lower list.
        /// </summary>
        private string _shopId = "";//店铺ID

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shopId"></param>
        public CopyTBEditCatsView(string shopId)
        {
            // Stored first so that the selection handlers, which fire during InitFirstSortCmb's
            // binding, can reload lower levels for the same shop.
            this._shopId = shopId;

            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            // Must run before InitFirstSortCmb, because it creates the combo boxes and wires their
            // SelectedIndexChanged handlers.
            this.InitializeComponent();
            // Binding a non-empty DataSource normally selects the first item, 未选择 with value "0".
            // That raises the first list's handler, which resets the second list and so clears the
            // lists below it.
            this.InitFirstSortCmb(Renrafen.CommonUtil.DataConvert.ToInt(shopId));
        }

        /// <summary>
        /// 初始化第一级类目下拉框
        /// </summary>
        /// <param name="shopId"></param>
        private void InitFirstSortCmb(int shopId)
        {
            ToolServer.ConfigData.GetUserConfig("PDDZhuli", "DownloadSort", Renrafen.CommonUtil.DataConvert.ToString(shopId), "");
            bool isDownlaodCache = true;
            if (isDownlaodCache)
            {
                // The shop record decides which category API is used. When no record is found,
                // neither branch runs and the first list stays unbound.
                Renrafen.ToolBox.DbEntity.Sys_shop shopDb = ToolServer.ShopData.GetShopById(shopId);
                //商城店铺
                if (shopDb != null && shopDb.Istmall == 1)
                {
                    PDDZHULISDK.Request.pddGoodsCatsGetRequest request = new PDDZHULISDK.Request.pddGoodsCatsGetRequest();
                    // Parent id "0" asks for the top-level categories.
                    request.parent_cat_id = "0";
                    PDDZHULISDK.Response.pddGoodsCatsGetResponse response = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);//获取页面类目

                    PDDZHULISDK.Request.pddGoodsAuthorizationCatsRequest sorRt = new PDDZHULISDK.Request.pddGoodsAuthorizationCatsRequest();
                    // The ids collected from this response restrict which top-level categories are
                    // offered.
                    PDDZHULISDK.Response.pddGoodsAuthorizationCatsResponse sorRp = ToolServer.Pdd.Item.pddGoodsAuthorizationCats(sorRt, shopId);//获取授权类目
                    IList<string> authorSortIds = new List<string>();
                    // With no authorized list in the response, authorSortIds stays empty and the
                    // loop below keeps every category.
                    if (sorRp != null && sorRp.Response != null && sorRp.Response.SortList != null && sorRp.Response.SortList.Count > 0)//是否设置了授权类目
                    {
                        foreach (PDDZHULISDK.Response.Sort sort in sorRp.Response.SortList)
                        {
                            authorSortIds.Add(sort.id);
                        }
                    }

                    if (response != null && response.Response != null && response.Response.SortList != null)
                    {
                        IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源

                        // Placeholder at index 0 with Value "0". InitSecondSortCmb treats parent
                        // "0" as no selection, and btnOk_Click rejects "0" at the first two
                        // levels.
                        Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                        NonebeanKv.Value = "0";
                        NonebeanKv.Name = "未选择";
                        sortBeanList.Add(NonebeanKv);

                        foreach (PDDZHULISDK.Response.Sort sort in response.Response.SortList)
                        {
                            // Example: authorized ids {"A","B"} and page categories A, B, C give
                            // the list 未选择, A, B. An empty authorized set lets A, B and C all
                            // through.
                            if (authorSortIds.Count > 0 && !authorSortIds.Contains(sort.id))//筛选出授权类目下的分类
                            {
                                continue;
                            }

                            Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                            beanKv.Value = sort.id;
                            //商城获取类目有两个字段，sort.name货sort.cat_name
                            if (!string.IsNullOrEmpty(sort.cat_name))
                            {
                                beanKv.Name = sort.cat_name;
                            }
                            else
                            {
                                beanKv.Name = sort.name;
                            }
                            sortBeanList.Add(beanKv);
                        }

                        // Binding here fires cmbSortFirst_SelectedIndexChanged, which starts the
                        // cascade into the second list.
                        cmbSortFirst.DataSource = sortBeanList;
                        cmbSortFirst.DisplayMember = "Name";
                        cmbSortFirst.ValueMember = "Value";
                    }
                }
                else if (shopDb != null && shopDb.Istmall != 1)//普通店铺
                {
                    // Asks for the children of parent "0", passing "1" for this first list just as
                    // the lower lists pass "2", "3" and "4".
                    PDDZHULISDK.GetSortResponse sortResponse = PDDZhuliUtil.GetSort(shopId, "0", "1", true);
                    if (sortResponse != null && sortResponse.SortList != null)
                    {
                        IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源

                        Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                        NonebeanKv.Value = "0";
                        NonebeanKv.Name = "未选择";
                        sortBeanList.Add(NonebeanKv);

                        // This path has no authorization filter; every returned category is listed
                        // after the placeholder.
                        foreach (PDDZHULISDK.Sort sort in sortResponse.SortList)
                        {
                            Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                            beanKv.Value = sort.id;
                            if (!string.IsNullOrEmpty(sort.cat_name))
                            {
                                beanKv.Name = sort.cat_name;
                            }
                            else
                            {
                                beanKv.Name = sort.name;
                            }
                            sortBeanList.Add(beanKv);
                        }

                        cmbSortFirst.DataSource = sortBeanList;
                        cmbSortFirst.DisplayMember = "Name";
                        cmbSortFirst.ValueMember = "Value";
                    }
                }
            }

        }

        /// <summary>
        /// 初始化第二级类目下拉框
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="parentId"></param>
        private void InitSecondSortCmb(int shopId, string parentId)
        {
            ToolServer.ConfigData.GetUserConfig("PDDZhuli", "DownloadSort", Renrafen.CommonUtil.DataConvert.ToString(shopId), "");
            bool isDownlaodCache = true;
            if (isDownlaodCache)
            {
                // For the "0" placeholder no request is made; the else branch below resets the
                // list to a single 未选择 entry.
                if ("0" != parentId)//0是父id的请求字符串
                {
                    Renrafen.ToolBox.DbEntity.Sys_shop shopDb = ToolServer.ShopData.GetShopById(shopId);
                    // Each reload looks up the shop record again, so the choice between the two
                    // APIs is made per call.
                    if (shopDb != null && shopDb.Istmall == 1)
                    {
                        PDDZHULISDK.Request.pddGoodsCatsGetRequest request = new PDDZHULISDK.Request.pddGoodsCatsGetRequest();
                        request.parent_cat_id = parentId;
                        PDDZHULISDK.Response.pddGoodsCatsGetResponse response = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);//获取页面类目
                        if (response != null && response.Response != null && response.Response.SortList != null)
                        {
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源

                            Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                            NonebeanKv.Value = "0";
                            NonebeanKv.Name = "未选择";
                            sortBeanList.Add(NonebeanKv);

                            foreach (PDDZHULISDK.Response.Sort sort in response.Response.SortList)
                            {
                                Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                beanKv.Value = sort.id;
                                // Only cat_name is used here, without the name fallback that the
                                // first level applies.
                                beanKv.Name = sort.cat_name;
                                sortBeanList.Add(beanKv);
                            }

                            // Rebinding selects the 未选择 placeholder, whose handler then clears the
                            // third list until the user picks a real second-level category.
                            cmbSortSecond.DataSource = sortBeanList;
                            cmbSortSecond.DisplayMember = "Name";
                            cmbSortSecond.ValueMember = "Value";
                        }
                    }
                    else if (shopDb != null && shopDb.Istmall != 1)//普通店铺
                    {
                        // Level string "2" with the chosen first-level id as parent.
                        PDDZHULISDK.GetSortResponse sortResponse = PDDZhuliUtil.GetSort(shopId, parentId, "2");
                        if (sortResponse != null && sortResponse.SortList != null)
                        {
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                            Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                            NonebeanKv.Value = "0";
                            NonebeanKv.Name = "未选择";
                            sortBeanList.Add(NonebeanKv);

                            foreach (PDDZHULISDK.Sort sort in sortResponse.SortList)
                            {
                                Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                beanKv.Value = sort.id;
                                beanKv.Name = sort.cat_name;
                                sortBeanList.Add(beanKv);
                            }

                            cmbSortSecond.DataSource = sortBeanList;
                            cmbSortSecond.DisplayMember = "Name";
                            cmbSortSecond.ValueMember = "Value";
                        }
                    }
                }
                else
                {
                    // Reset branch with a single 未选择 item of Value "0", so the third list's reload
                    // receives "0" and empties itself.
                    IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                    Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                    NonebeanKv.Value = "0";
                    NonebeanKv.Name = "未选择";
                    sortBeanList.Add(NonebeanKv);
                    cmbSortSecond.DataSource = sortBeanList;
                    cmbSortSecond.DisplayMember = "Name";
                    cmbSortSecond.ValueMember = "Value";
                }
            }
        }

        /// <summary>
        /// 初始化第三级类目下拉框
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="parentId"></param>
        private void InitThirdSortCmb(int shopId, string parentId)
        {
            ToolServer.ConfigData.GetUserConfig("PDDZhuli", "DownloadSort", Renrafen.CommonUtil.DataConvert.ToString(shopId), "");
            bool isDownlaodCache = true;
            if (isDownlaodCache)
            {
                // Same placeholder rule as the second level: parent "0" leads to an empty list in
                // the else branch.
                if ("0" != parentId)//0是父id的请求字符串
                {
                    Renrafen.ToolBox.DbEntity.Sys_shop shopDb = ToolServer.ShopData.GetShopById(shopId);
                    if (shopDb != null && shopDb.Istmall == 1)
                    {
                        PDDZHULISDK.Request.pddGoodsCatsGetRequest request = new PDDZHULISDK.Request.pddGoodsCatsGetRequest();
                        request.parent_cat_id = parentId;
                        // Same request as the second level, with the chosen second-level id as
                        // parent.
                        PDDZHULISDK.Response.pddGoodsCatsGetResponse response = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);//获取页面类目
                        if (response != null && response.Response != null && response.Response.SortList != null)
                        {
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源

                            Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                            NonebeanKv.Value = "0";
                            NonebeanKv.Name = "未选择";
                            sortBeanList.Add(NonebeanKv);

                            foreach (PDDZHULISDK.Response.Sort sort in response.Response.SortList)
                            {
                                Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                beanKv.Value = sort.id;
                                beanKv.Name = sort.cat_name;
                                sortBeanList.Add(beanKv);
                            }

                            // For this path the 未选择 placeholder comes first, so binding triggers a
                            // fourth-level reload with parent "0", which leaves the fourth list
                            // empty.
                            cmbSortThird.DataSource = sortBeanList;
                            cmbSortThird.DisplayMember = "Name";
                            cmbSortThird.ValueMember = "Value";
                        }
                    }
                    else if (shopDb != null && shopDb.Istmall != 1)//普通店铺
                    {
                        PDDZHULISDK.GetSortResponse sortResponse = PDDZhuliUtil.GetSort(shopId, parentId, "3");
                        if (sortResponse != null && sortResponse.SortList != null)
                        {
                            // No placeholder is added on this path. The first real category is
                            // selected at once on binding, and the fourth list loads its children
                            // straight away.
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源

                            foreach (PDDZHULISDK.Sort sort in sortResponse.SortList)
                            {
                                Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                beanKv.Value = sort.id;
                                beanKv.Name = sort.cat_name;
                                sortBeanList.Add(beanKv);
                            }

                            cmbSortThird.DataSource = sortBeanList;
                            cmbSortThird.DisplayMember = "Name";
                            cmbSortThird.ValueMember = "Value";
                        }
                    }
                }
                else
                {
                    // An empty list has no SelectedItem, so btnOk_Click finds no third-level bean
                    // here and catId starts as "".
                    IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                    cmbSortThird.DataSource = sortBeanList;
                    cmbSortThird.DisplayMember = "Name";
                    cmbSortThird.ValueMember = "Value";
                }
            }
        }

        /// <summary>
        /// 初始化第四级类目下拉框
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="parentId"></param>
        private void InitFourthSortCmb(int shopId, string parentId)
        {
            ToolServer.ConfigData.GetUserConfig("PDDZhuli", "DownloadSort", Renrafen.CommonUtil.DataConvert.ToString(shopId), "");
            bool isDownlaodCache = true;
            if (isDownlaodCache)
            {
                if ("0" != parentId)//0是父id的请求字符串
                {
                    Renrafen.ToolBox.DbEntity.Sys_shop shopDb = ToolServer.ShopData.GetShopById(shopId);
                    if (shopDb != null && shopDb.Istmall == 1)
                    {
                        PDDZHULISDK.Request.pddGoodsCatsGetRequest request = new PDDZHULISDK.Request.pddGoodsCatsGetRequest();
                        request.parent_cat_id = parentId;
                        PDDZHULISDK.Response.pddGoodsCatsGetResponse response = ToolServer.Pdd.Item.pddGoodsCatsGet(request, shopId);//获取页面类目
                        if (response != null && response.Response != null && response.Response.SortList != null)
                        {
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                            //当最后一级类目没有孩子的时候，添加名称为“无需选择”的Item
                            if (response.Response.SortList.Count == 0)
                            {
                                Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                                NonebeanKv.Value = "0";
                                NonebeanKv.Name = "无需选择";
                                sortBeanList.Add(NonebeanKv);
                            }
                            foreach (PDDZHULISDK.Response.Sort sort in response.Response.SortList)
                            {
                                Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                beanKv.Value = sort.id;
                                beanKv.Name = sort.cat_name;
                                sortBeanList.Add(beanKv);
                            }

                            // The fourth list has no SelectedIndexChanged handler, so binding here
                            // ends the cascade.
                            cmbSortFourth.DataSource = sortBeanList;
                            cmbSortFourth.DisplayMember = "Name";
                            cmbSortFourth.ValueMember = "Value";
                        }
                    }
                    else if (shopDb != null && shopDb.Istmall != 1)//普通店铺
                    {
                        // Level string "4" with the chosen third-level id as parent.
                        PDDZHULISDK.GetSortResponse sortResponse = PDDZhuliUtil.GetSort(shopId, parentId, "4");
                        if (sortResponse != null)
                        {
                            IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                            //当最后一级类目没有孩子的时候，添加名称为“无需选择”的Item
                            if (sortResponse.SortList==null||sortResponse.SortList.Count == 0)
                            {
                                Renrafen.CommonUtil.Bean NonebeanKv = new Renrafen.CommonUtil.Bean();
                                NonebeanKv.Value = "0";
                                NonebeanKv.Name = "无需选择";
                                sortBeanList.Add(NonebeanKv);
                            }
                            else
                            {
                                foreach (PDDZHULISDK.Sort sort in sortResponse.SortList)
                                {
                                    Renrafen.CommonUtil.Bean beanKv = new Renrafen.CommonUtil.Bean();
                                    beanKv.Value = sort.id;
                                    beanKv.Name = sort.cat_name;
                                    sortBeanList.Add(beanKv);
                                }
                            }

                            cmbSortFourth.DataSource = sortBeanList;
                            cmbSortFourth.DisplayMember = "Name";
                            cmbSortFourth.ValueMember = "Value";
                        }
                    }
                }
                else
                {
                    // Parent "0" from the third list's placeholder leaves the fourth list with no
                    // items.
                    IList<Renrafen.CommonUtil.Bean> sortBeanList = new List<Renrafen.CommonUtil.Bean>();//类目下拉框数据源
                    cmbSortFourth.DataSource = sortBeanList;
                    cmbSortFourth.DisplayMember = "Name";
                    cmbSortFourth.ValueMember = "Value";
                }
            }
        }

        #region Events

        /// <summary>
        /// 一级类目的选择ChangeIndex事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the list is empty or unbound; the null check then skips
            // the reload.
            Renrafen.CommonUtil.Bean sortBean = (this.cmbSortFirst.SelectedItem as Renrafen.CommonUtil.Bean);
            if (sortBean != null)
            {
                // The selected Value becomes the parent id; the "0" placeholder sends
                // InitSecondSortCmb into its reset branch.
                this.InitSecondSortCmb(Renrafen.CommonUtil.DataConvert.ToInt(_shopId), Renrafen.CommonUtil.DataConvert.ToString(sortBean.Value));//加载二级类目
            }
        }

        /// <summary>
        /// 二级类目的选择ChangeIndex事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            Renrafen.CommonUtil.Bean sortBean = (this.cmbSortSecond.SelectedItem as Renrafen.CommonUtil.Bean);
            if (sortBean != null)
            {
                // Passing the placeholder "0" empties the third list instead of querying.
                this.InitThirdSortCmb(Renrafen.CommonUtil.DataConvert.ToInt(_shopId), Renrafen.CommonUtil.DataConvert.ToString(sortBean.Value));//加载三级类目
            }
        }

        /// <summary>
        /// 三级类目的选择ChangeIndex事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            Renrafen.CommonUtil.Bean sortBean = (this.cmbSortThird.SelectedItem as Renrafen.CommonUtil.Bean);
            if (sortBean != null)
            {
                // Loads the children of the chosen third-level category; on parent "0" the fourth
                // list is emptied.
                this.InitFourthSortCmb(Renrafen.CommonUtil.DataConvert.ToInt(_shopId), Renrafen.CommonUtil.DataConvert.ToString(sortBean.Value));//四级类目
            }
        }

        #endregion

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // This local shadows the public property and is assigned to it only at the end, after
            // the validation check.
            Shopee.ZhuliItem.Common.PDDCommonProperty commonproperty = new Shopee.ZhuliItem.Common.PDDCommonProperty();
            // catId starts as the third-level id, or "" when the third list is empty.
            Renrafen.CommonUtil.Bean catBean = (this.cmbSortThird.SelectedItem as Renrafen.CommonUtil.Bean);//选择三级类目
            string catId = "";
            if (catBean != null)
            {
                catId = catBean.Value;
            }
            Renrafen.CommonUtil.Bean catBean2 = (this.cmbSortFourth.SelectedItem as Renrafen.CommonUtil.Bean);
            // A 无需选择 item leaves the third-level id in place. Any other fourth item replaces it.
            // Example: third "300" with fourth 无需选择 gives "300"; fourth "400" gives "400"; a
            // fourth item whose Value is "0" gives "".
            if (catBean2 != null && catBean2.Name != "无需选择")
            {
                if (catBean2.Value == "0")
                {
                    catId = "";
                }
                else
                {
                    catId = catBean2.Value;
                }
            }

            //类目名称集合
            Renrafen.CommonUtil.Bean catBean1_name = (this.cmbSortFirst.SelectedItem as Renrafen.CommonUtil.Bean);//类目
            if (catBean1_name != null)
            {
                commonproperty.category_name = catBean1_name.Name;
            }
            Renrafen.CommonUtil.Bean catBean2_name = (this.cmbSortSecond.SelectedItem as Renrafen.CommonUtil.Bean);//类目
            if (catBean2_name != null)
            {
                commonproperty.category_name2 = catBean2_name.Name;
            }
            Renrafen.CommonUtil.Bean catBean3_name = (this.cmbSortThird.SelectedItem as Renrafen.CommonUtil.Bean);//类目
            if (catBean3_name != null)
            {
                commonproperty.category_name3 = catBean3_name.Name;
            }
            Renrafen.CommonUtil.Bean catBean4_name = (this.cmbSortFourth.SelectedItem as Renrafen.CommonUtil.Bean);//类目
            if (catBean4_name != null)
            {
                // Joins the third and fourth names with "|". Example: "X" and 无需选择 give "X|无需选择".
                // An empty fourth list leaves the third name unchanged.
                commonproperty.category_name3 = commonproperty.category_name3 + "|" + catBean4_name.Name;
            }

            Renrafen.CommonUtil.Bean sortBeanSecond = (this.cmbSortSecond.SelectedItem as Renrafen.CommonUtil.Bean);//选择二级类目
            if (sortBeanSecond != null)
            {
                // The second-level id is stored separately from cat_id, which holds the deepest
                // chosen id.
                commonproperty.catId2 = sortBeanSecond.Value;
            }
            commonproperty.cat_id = catId;

            // The result is discarded when the first or second level is missing or still on the
            // "0" placeholder. The third and fourth levels are not checked, so cat_id may be "".
            if (catBean1_name == null || catBean1_name.Value == "0" || catBean2_name == null || catBean2_name.Value == "0")//没有选择到分类则返回空数据
            {
                commonproperty = null;
            }
            // DialogResult is OK even when commonproperty is null, so callers must test for null
            // as well as for OK.
            this.commonproperty = commonproperty;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves commonproperty as it was; it is only written by the OK handler.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // Form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires SelectedIndexChanged for the first three lists and Click
        /// for OK and Cancel; the fourth list and btnRreshSort get no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbSortFourth = new System.Windows.Forms.ComboBox();
            this.btnRreshSort = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSortThird = new System.Windows.Forms.ComboBox();
            this.cmbSortSecond = new System.Windows.Forms.ComboBox();
            this.cmbSortFirst = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // cmbSortFourth
            // 
            this.cmbSortFourth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFourth.FormattingEnabled = true;
            this.cmbSortFourth.Location = new System.Drawing.Point(449, 24);
            this.cmbSortFourth.Name = "cmbSortFourth";
            this.cmbSortFourth.Size = new System.Drawing.Size(122, 20);
            this.cmbSortFourth.TabIndex = 131;
            // 
            // btnRreshSort
            // 
            this.btnRreshSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRreshSort.Location = new System.Drawing.Point(11, 62);
            this.btnRreshSort.Name = "btnRreshSort";
            this.btnRreshSort.Size = new System.Drawing.Size(80, 23);
            this.btnRreshSort.TabIndex = 130;
            this.btnRreshSort.Text = "刷新类目";
            // 
            // cmbSortThird
            // 
            this.cmbSortThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortThird.FormattingEnabled = true;
            this.cmbSortThird.Location = new System.Drawing.Point(321, 24);
            this.cmbSortThird.Name = "cmbSortThird";
            this.cmbSortThird.Size = new System.Drawing.Size(122, 20);
            this.cmbSortThird.TabIndex = 129;
            this.cmbSortThird.SelectedIndexChanged += new System.EventHandler(this.cmbSortThird_SelectedIndexChanged);
            // 
            // cmbSortSecond
            // 
            this.cmbSortSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortSecond.FormattingEnabled = true;
            this.cmbSortSecond.Location = new System.Drawing.Point(193, 24);
            this.cmbSortSecond.Name = "cmbSortSecond";
            this.cmbSortSecond.Size = new System.Drawing.Size(122, 20);
            this.cmbSortSecond.TabIndex = 128;
            this.cmbSortSecond.SelectedIndexChanged += new System.EventHandler(this.cmbSortSecond_SelectedIndexChanged);
            // 
            // cmbSortFirst
            // 
            this.cmbSortFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFirst.FormattingEnabled = true;
            this.cmbSortFirst.Location = new System.Drawing.Point(65, 24);
            this.cmbSortFirst.Name = "cmbSortFirst";
            this.cmbSortFirst.Size = new System.Drawing.Size(122, 20);
            this.cmbSortFirst.TabIndex = 127;
            this.cmbSortFirst.SelectedIndexChanged += new System.EventHandler(this.cmbSortFirst_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 126;
            this.label12.Text = "设置类目";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(496, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 133;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(415, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 132;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // CopyTBEditCatsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 97);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbSortFourth);
            this.Controls.Add(this.btnRreshSort);
            this.Controls.Add(this.cmbSortThird);
            this.Controls.Add(this.cmbSortSecond);
            this.Controls.Add(this.cmbSortFirst);
            this.Controls.Add(this.label12);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyTBEditCatsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改类目";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
