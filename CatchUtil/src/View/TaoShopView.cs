/*
 * A form for collecting the item listings of an online shop. The user picks a tool shop from the
 * combo box and enters a shop URL. GetShopCat runs behind a progress dialog: it resolves the shop,
 * caches its id and seller type in _taoShopId and _shopType, and fills the checkbox tree with the
 * shop's categories. Editing the URL clears that cache. Search starts a background thread that
 * handles each checked category in turn, or a single entry with a null id when none is checked.
 * For each one it reads the page count, then runs one worker per page, at most two at a time,
 * counted under _ObjectLock. Workers pass their items to LoadDgvData, which adds them to the grid
 * on the UI thread.
 */
using CatchUtil.Entity;
using CatchUtil.RenrafenAPI;
using CatchUtil.subView;
using CatchUtil.ViewEntity;
using DevExpress.XtraEditors;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace CatchUtil.View
{
    /// <summary>
    /// 抓取淘宝店铺商品
    /// </summary>
    public class TaoShopView : Form
    {
        private IContainer components;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton btnTest;
        private TreeView TreeViewCat;
        private SimpleButton btnGetCat;
        private UserControlProgress controlProgress;
        private SimpleButton btnReturn;
        private SimpleButton btnSearch;
        private TextBox txtShopUrl;
        private Label label2;
        private GridViewWithCheckBox dgvOrderList;
        private LinkLabel linkLabelDel;
        private Label label1;
        private ComboBox comboxShopList;

        /// <summary>
        /// 店铺列表类对象
        /// </summary>
        private List<ShopEntity> _shopList;
        /// <summary>
        /// 当前选中执行的功能
        /// </summary>
        private EnumFun _fun;
        /// <summary>
        /// 获取到的淘宝店铺ID
        /// </summary>
        private string _taoShopId;
        /// <summary>
        /// 淘宝店铺类型
        /// </summary>
        private string _shopType;

        /// <summary>
        /// 进度条标题字符串模板
        /// </summary>
        private string ProgressTitleTemplate = "正在采集-{0} - 总共 {1} 页 -当前 {2} 页";

        /// <summary>
        /// 采集完成后保存数据缓存
        /// </summary>
        public List<string> CatchList = new List<string>();

        /// <summary>
        /// 搜索线程
        /// </summary>
        private Thread searchThead;

        /// <summary>
        /// 线程对象锁
        /// </summary>
        private object _ObjectLock = new object();
        /// <summary>
        /// 线程数
        /// </summary>
        private int _ThreadCount;
        //数据页码对象
        private object _PageObject = new object();
        /// <summary>
        /// Page count of the category being gathered. The search thread sets it before that
        /// category's workers start, and the workers read it to build the progress title.
        /// </summary>
        private int _totalPage;
        /// <summary>
        /// Number of finished pages in the current category. It is only read or written inside
        /// PageInit, PageAdd and Page, under _PageObject.
        /// </summary>
        private int _currPage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the inputs, category tree and progress bar in the left panel and the item grid in
        /// the right panel. It also wires the click, text-changed and after-check handlers used
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.comboxShopList = new System.Windows.Forms.ComboBox();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.TreeViewCat = new System.Windows.Forms.TreeView();
            this.btnGetCat = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.txtShopUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabelDel = new System.Windows.Forms.LinkLabel();
            this.controlProgress = new CatchUtil.UserControlProgress();
            this.dgvOrderList = new CatchUtil.GridViewWithCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.comboxShopList);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnTest);
            this.splitContainerControl1.Panel1.Controls.Add(this.TreeViewCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnGetCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.controlProgress);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnReturn);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnSearch);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtShopUrl);
            this.splitContainerControl1.Panel1.Controls.Add(this.label1);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.dgvOrderList);
            this.splitContainerControl1.Panel2.Controls.Add(this.linkLabelDel);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1135, 736);
            this.splitContainerControl1.SplitterPosition = 346;
            this.splitContainerControl1.TabIndex = 12;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // comboxShopList
            // 
            this.comboxShopList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboxShopList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxShopList.FormattingEnabled = true;
            this.comboxShopList.Location = new System.Drawing.Point(5, 40);
            this.comboxShopList.Name = "comboxShopList";
            this.comboxShopList.Size = new System.Drawing.Size(331, 20);
            this.comboxShopList.TabIndex = 12;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(261, 404);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "测试";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // TreeViewCat
            // 
            this.TreeViewCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeViewCat.CheckBoxes = true;
            this.TreeViewCat.Location = new System.Drawing.Point(6, 147);
            this.TreeViewCat.Name = "TreeViewCat";
            this.TreeViewCat.Size = new System.Drawing.Size(330, 251);
            this.TreeViewCat.TabIndex = 10;
            this.TreeViewCat.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // btnGetCat
            // 
            this.btnGetCat.Location = new System.Drawing.Point(4, 118);
            this.btnGetCat.Name = "btnGetCat";
            this.btnGetCat.Size = new System.Drawing.Size(234, 23);
            this.btnGetCat.TabIndex = 9;
            this.btnGetCat.Text = "获取分类";
            this.btnGetCat.Click += new System.EventHandler(this.btnGetCat_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(4, 510);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(153, 23);
            this.btnReturn.TabIndex = 7;
            this.btnReturn.Text = "返回";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(2, 404);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(155, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShopUrl.Location = new System.Drawing.Point(6, 87);
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.Size = new System.Drawing.Size(332, 21);
            this.txtShopUrl.TabIndex = 4;
            this.txtShopUrl.TextChanged += new System.EventHandler(this.txtShopUrl_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "请选择要操作的店铺";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "请输入你要抓取的店铺";
            // 
            // linkLabelDel
            // 
            this.linkLabelDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelDel.AutoSize = true;
            this.linkLabelDel.Location = new System.Drawing.Point(1, 711);
            this.linkLabelDel.Name = "linkLabelDel";
            this.linkLabelDel.Size = new System.Drawing.Size(65, 12);
            this.linkLabelDel.TabIndex = 9;
            this.linkLabelDel.TabStop = true;
            this.linkLabelDel.Text = "删除本行";
            // 
            // controlProgress
            // 
            this.controlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.controlProgress.interval = 50;
            this.controlProgress.Location = new System.Drawing.Point(4, 433);
            this.controlProgress.MaxLength = 25;
            this.controlProgress.Name = "controlProgress";
            this.controlProgress.ProgressChar = '>';
            this.controlProgress.Size = new System.Drawing.Size(332, 45);
            this.controlProgress.TabIndex = 8;
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            this.dgvOrderList.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.DispalyTotalInfo = true;
            this.dgvOrderList.Location = new System.Drawing.Point(4, 1);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 65;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(774, 707);
            this.dgvOrderList.TabIndex = 8;
            // 
            // TaoShopView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 736);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "TaoShopView";
            this.Text = "淘宝店铺商品";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fields are stored first so that Init can use _shopList. InitFrozenColumn must run after
        /// InitializeComponent, because it needs the grid control to exist.
        /// </summary>
        public TaoShopView(List<ShopEntity> shopList, EnumFun fun)
        {
            // The list is kept by reference, so the placeholder that Init inserts also appears in
            // the caller's list.
            _shopList = shopList;
            _fun = fun;
            InitializeComponent();
            InitFrozenColumn();
            Init();
        }

        /// <summary>
        /// 初化店铺列表
        /// </summary>
        public void Init()
        {
            // A null list becomes an empty one, so the combo box still shows the placeholder
            // entry.
            if (_shopList == null)
            {
                _shopList = new List<ShopEntity>();
            }
            // Placeholder entry with id "-1" at index 0. Both search paths reject "-1". Calling
            // Init a second time would insert a second placeholder.
            _shopList.Insert(0, new ShopEntity() { shopId = "-1", shopName = "请选择店铺" });
            comboxShopList.DataSource = _shopList;
            comboxShopList.DisplayMember = "shopName";
            comboxShopList.ValueMember = "shopId";
        }

        /// <summary>
        /// 初始化datagridview
        /// </summary>
        public void InitFrozenColumn()
        {
            DataGridViewCellStyle DataGridViewCellStyleLeft = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                //居左偏移5个位置
                Padding = new Padding(5, 0, 0, 0)
            };
            DataGridViewCellStyle DataGridViewCellStyleRight = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
            };

            // Clearing first means repeated calls rebuild the columns instead of adding to them.
            // The checkbox column comes first. The names itemId, title and price are the keys
            // dgvAddRow writes to.
            dgvOrderList.Columns.Clear();
            dgvOrderList.AddCheckBoxColumn();//第一列加入checkBox
            dgvOrderList.CheckBoxColumnVisible = true;
            // Hidden and frozen column, so each row carries its item id without showing it.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "itemId",
                HeaderText = "itemId",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                //冻结列
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "title",
                HeaderText = "商品名称",
                Visible = true,
                Width = 450,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "price",
                HeaderText = "价格",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
        }

        /// <summary>
        /// 搜索淘宝类型
        /// </summary>
        private void btnGetCat_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue returns shopId because of ValueMember. "-1" means the placeholder
                // is still selected.
                string _toolShopId = comboxShopList.SelectedValue.ToString();
                if (_toolShopId == "-1")
                {
                    XtraMessageBox.Show("请选择要操作的店铺", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(txtShopUrl.Text))
                {
                    XtraMessageBox.Show("抓取的商品URL链接不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a lowercase substring test for the two accepted domains. A URL with no
                // scheme passes here and fails later, which the message at the null result points
                // out.
                if (!txtShopUrl.Text.ToLower().Contains("tmall.com") && !txtShopUrl.Text.ToLower().Contains("taobao.com"))
                {
                    XtraMessageBox.Show("不是淘宝的店铺URL链接，请检查", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Cleared before the request, so a failed lookup leaves an empty tree instead of
                // the previous shop's categories.
                TreeViewCat.Nodes.Clear();

                // GetShopCat receives the URL as parms[0] and the tool shop id as parms[1]. A null
                // result means either of its two requests failed.
                var data = subView.ExcuteUseProgessBar.Excute("正在获取店铺信息", new ExcuteDelegate(GetShopCat), txtShopUrl.Text, _toolShopId);

                var rootCats = (IList<RenrafenAPITaoShopCatModel>)data;
                if (rootCats == null)
                {
                    XtraMessageBox.Show("获取分类失败，请检查网址，网址一定要带上http或者https", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach (var cat in rootCats)
                {
                    var CurrNode = new TreeNode();
                    CurrNode.Text = cat.name;
                    // The model is kept in Tag, so GetSelectNote can recover the category from a
                    // checked node.
                    CurrNode.Tag = cat;
                    if (cat.subCats != null)
                    {
                        SetTreeData(CurrNode, cat.subCats);
                    }
                    TreeViewCat.Nodes.Add(CurrNode);
                }

                TreeViewCat.ExpandAll();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 递归添加节点数据
        /// </summary>
        /// <param name="currNode"></param>
        /// <param name="dataList"></param>
        private void SetTreeData(TreeNode currNode, IList<RenrafenAPITaoShopCatModel> dataList)
        {
            // Builds each child's own subtree before attaching it. The recursion depth follows how
            // deeply subCats are nested.
            foreach (var item in dataList)
            {
                var CurrNode = new TreeNode();
                CurrNode.Text = item.name;
                CurrNode.Tag = item;
                if (item.subCats != null)
                {
                    SetTreeData(CurrNode, item.subCats);
                }
                currNode.Nodes.Add(CurrNode);
            }
        }

        /// <summary>
        /// 监听text文本框变化
        /// </summary>
        private void txtShopUrl_TextChanged(object sender, EventArgs e)
        {
            // Clearing the cached id and type forces TheadSearch to resolve the shop again from
            // the new URL. The tree is cleared because its categories belonged to the old shop.
            _taoShopId = null;
            _shopType = null;
            TreeViewCat.Nodes.Clear();
        }

        /// <summary>
        /// 监听treeview复选框选中与取消
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only mouse-driven changes cascade. Setting Checked in code raises AfterCheck again
            // with a non-mouse action, so this test stops the cascade from re-entering itself.
            if (e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Checked)
                {
                    // Checking a node checks its whole subtree, then checks each ancestor whose
                    // children are now all checked.
                    setChildNodeCheckedState(e.Node, true);
                    setParentNodeCheckedStateTrue(e.Node);
                }
                else
                {
                    setChildNodeCheckedState(e.Node, false);
                    //此题不够完美：关键问题是“子节点全部”取消选择后父节点会自动去掉勾选，无论同级有没有子节点被选中
                    if (e.Node.Parent != null)
                    {
                        // Unchecking a node unchecks every ancestor up to the root.
                        setParentNodeCheckedState(e.Node, false);
                    }
                }
            }
        }


        //父节点状态根据条件设置（设置父节点的父节点）
        private void setParentNodeCheckedState(TreeNode currNode, bool state)
        {
            // Needs a node that has a parent. It keeps climbing while a grandparent exists, so the
            // root is the last node it sets.
            TreeNode parentNode = currNode.Parent;
            parentNode.Checked = state;
            if (currNode.Parent.Parent != null)
            {
                setParentNodeCheckedState(currNode.Parent, state);
            }
        }

        //子节点状态根据条件设置（设置子节点的子节点）
        private void setChildNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
                foreach (TreeNode tn in nodes)
                {
                    // Each child is set before its own children, down to the leaves.
                    tn.Checked = state;
                    setChildNodeCheckedState(tn, state);
                }
        }

        /// <summary>
        /// 设置父节点状态根据条件设置
        /// </summary>
        /// <param name="currNode"></param>
        private void setParentNodeCheckedStateTrue(TreeNode currNode)
        {
            if (currNode.Parent != null)
            {
                bool state = true;
                // A parent is checked only if every sibling at this level is checked. For example,
                // with children A and B, checking A while B is unchecked leaves the parent
                // unchecked. That unchecked parent in turn keeps the higher levels from being
                // checked.
                foreach (TreeNode tn in currNode.Parent.Nodes)
                {
                    if (!tn.Checked)
                    {
                        state = false;
                        break;
                    }
                }
                if (state)
                {
                    currNode.Parent.Checked = true;
                }
                setParentNodeCheckedStateTrue(currNode.Parent);
            }
        }



        /// <summary>
        /// 获取店铺信息
        /// </summary>
        public object GetShopCat(params object[] parms)
        {
            // This local shadows the field, which is why the field is assigned through this.
            string _taoShopId = "";
            // The first request resolves the shop from its URL. Code 0 with non-null data counts
            // as success.
            var taoShopResponse = PublicAPI.GetGetTaoShopInfoByAssembly(parms[0].ToString(), _fun, parms[1].ToString());

            if (taoShopResponse != null && taoShopResponse.code == 0 && taoShopResponse.data != null)
            {
                _taoShopId = taoShopResponse.data.shopId;
                // Caching the id and seller type lets a later search skip the lookup while the URL
                // stays unchanged.
                this._taoShopId = _taoShopId;
                this._shopType = taoShopResponse.data.sellerType;
            }
            else
            {
                return null;
            }

            // The second request fetches the category tree for the resolved shop id, using the
            // same tool shop id.
            var shopCatResponse = PublicAPI.GetTaoShopCatBAssembly(taoShopResponse.data.shopId, _fun, parms[1].ToString());

            if (shopCatResponse != null && shopCatResponse.code == 0 && shopCatResponse.data != null)
            {
                return shopCatResponse.data;
            }
            else
            {
                return null;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The button is hidden. It gathers the checked categories the same way the search does
            // and serializes them to JSON.
            var selectCatList = TreeViewCat.SelectedNode;
            List<RenrafenAPITaoShopCatModel> catList = new List<RenrafenAPITaoShopCatModel>();
            GetSelectNote(catList, TreeViewCat.Nodes);

            var json = JsonConvert.SerializeObject(catList);
        }

        /// <summary>
        /// 获取选中的节点
        /// </summary>
        /// <param name="catList"></param>
        /// <param name="notes"></param>
        private void GetSelectNote(List<RenrafenAPITaoShopCatModel> catList, TreeNodeCollection notes)
        {
            if (notes != null)
            {
                foreach (TreeNode item in notes)
                {
                    // A checked node stands for its whole subtree, so it is added and its children
                    // are not visited. Only unchecked nodes are descended. For example, a checked
                    // parent with three checked children yields one entry.
                    if (item.Checked)
                    {
                        catList.Add((RenrafenAPITaoShopCatModel)item.Tag);
                    }
                    else
                    {
                        GetSelectNote(catList, item.Nodes);
                    }
                }
            }
        }


        /// <summary>
        /// 抓取-线程初化为0
        /// </summary>
        private void IntialThread()
        {
            lock (_ObjectLock)
            {
                _ThreadCount = 0;
            }
        }

        /// <summary>
        /// 线程加1
        /// </summary>
        private void AddThread()
        {
            lock (_ObjectLock)
            {
                _ThreadCount++;
            }
        }

        private int ThreadCount
        {
            get
            {
                int ThreadCount;
                lock (_ObjectLock)
                {
                    // Reads under the same lock used by AddThread and RemoveThread, so the wait
                    // loops in TheadSearch see a consistent count.
                    ThreadCount = _ThreadCount;
                }
                return ThreadCount;
            }
        }

        /// <summary>
        /// 抓取-线程减1
        /// </summary>
        private void RemoveThread()
        {
            lock (_ObjectLock)
            {
                _ThreadCount--;
                // The count is clamped at zero if it is decremented more often than incremented.
                if (_ThreadCount < 0)
                {
                    _ThreadCount = 0;
                }
            }
        }


        /// <summary>
        /// 页码初始化
        /// </summary>
        public void PageInit()
        {
            lock (_PageObject)
            {
                // Reset at the start of each category, so the progress title counts that
                // category's pages only.
                _currPage = 0;
            }
        }

        /// <summary>
        /// 页码加1
        /// </summary>
        public void PageAdd()
        {
            lock (_PageObject)
            {
                _currPage++;
            }
        }

        /// <summary>
        /// 获取页码数
        /// </summary>
        public int Page()
        {
            int Page;
            lock (_PageObject)
            {
                Page = _currPage;
            }
            return Page;
        }


        /// <summary>
        /// 点击搜索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The progress animation starts and the controls are disabled before validation. Each
            // failed check in SearchShopItems therefore re-enables the controls itself.
            controlProgress.SetTitle("正在执行搜索工作，请稍后！");
            controlProgress.Execute();
            _statusControls(false);

            SearchShopItems();
        }
        /// <summary>
        /// 设置按钮控件状态
        /// </summary>
        /// <param name="state"></param>
        private void _statusControls(bool state)
        {
            // Worker threads call this method, so it re-enters itself on the UI thread through
            // Invoke.
            if (this.InvokeRequired)
            {
                gateStatusControls mds = _statusControls;
                Invoke(mds, state);
            }
            else
            {
                // One chained assignment gives all five controls the same state.
                btnReturn.Enabled = TreeViewCat.Enabled = btnSearch.Enabled = txtShopUrl.Enabled = btnGetCat.Enabled = state;
            }
        }

        /// <summary>
        /// 搜索商品
        /// </summary>
        private void SearchShopItems()
        {
            string _toolShopId = comboxShopList.SelectedValue.ToString();
            if (_toolShopId == "-1")
            {
                XtraMessageBox.Show("请选择要操作的店铺", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _statusControls(true);
                return;
            }

            if (string.IsNullOrEmpty(txtShopUrl.Text))
            {
                XtraMessageBox.Show("抓取的商品URL链接不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _statusControls(true);
                return;
            }
            if (!txtShopUrl.Text.ToLower().Contains("tmall.com") && !txtShopUrl.Text.ToLower().Contains("taobao.com"))
            {
                XtraMessageBox.Show("不是淘宝的店铺URL链接，请检查", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _statusControls(true);
                return;
            }

            // UI values are captured on the UI thread before the thread starts. taoShopId and
            // shopType are null if categories were never fetched or the URL changed afterwards.
            var thisParams = new params_shopinfo
            {
                taoShopId = this._taoShopId,
                toolShopId = _toolShopId,
                shopUrl = txtShopUrl.Text,
                shopType = _shopType
            };
            searchThead = new Thread(new ParameterizedThreadStart(TheadSearch));
            // A background thread does not keep the process alive when the form's application
            // exits.
            searchThead.IsBackground = true;
            searchThead.Start(thisParams);
        }

        /// <summary>
        /// 搜索线程
        /// </summary>
        /// <param name="thisParams"></param>
        private void TheadSearch(object thisParams)
        {
            params_shopinfo _params = (params_shopinfo)thisParams;

            //选中的店铺ID
            if (string.IsNullOrEmpty(_params.taoShopId))
            {
                // A lookup done here fills only the parameter object and does not update the
                // cached fields. A later search with the same URL looks the shop up again.
                var taoShopResponse = PublicAPI.GetGetTaoShopInfoByAssembly(_params.shopUrl, _fun, _params.toolShopId);

                if (taoShopResponse != null && taoShopResponse.code == 0 && taoShopResponse.data != null)
                {
                    _params.taoShopId = taoShopResponse.data.shopId;
                    _params.shopType = taoShopResponse.data.sellerType;
                }
                else
                {
                    _statusControls(true);
                    controlProgress.SetTitle("抓取地址产生错误！！！");
                    return;
                }
            }
            var selectCatList = new List<RenrafenAPITaoShopCatModel>();
            // Reads the TreeView on the UI thread; the tree controls stay disabled for the whole
            // search.
            Invoke(new MethodInvoker(delegate
            {
                GetSelectNote(selectCatList, TreeViewCat.Nodes);
            }));
            // With no checked category, a single entry with a null id is added, standing for the
            // whole shop.
            if (selectCatList.Count == 0)
            {
                //如果没有选中分类，则直接采集全部数据
                selectCatList.Add(new RenrafenAPITaoShopCatModel()
                {
                    name = "所有分类",
                    id = null
                });
            }

            controlProgress.SetTitle("正在执行搜索工作，请稍后！");

            foreach (var item in selectCatList)
            {
                // The page 1 request is used only to read pageCount, and its items are not added.
                // Page 1 is requested again by a worker below.
                var catResponse = PublicAPI.GetTaoShopItemsByAssembly(_params.taoShopId, "", 1, _params.shopType, item.id, _fun, _params.toolShopId);

                if (catResponse == null || catResponse.data == null)
                {
                    continue;
                }

                // A category whose response has no data is skipped above, since the search thread
                // has no catch.
                controlProgress.SetTitle(string.Format(ProgressTitleTemplate, item.name, catResponse.data.pageCount, 1));

                PageInit();
                // Set after PageInit and before any worker starts, so every worker of this
                // category reads the right total.
                _totalPage = catResponse.data.pageCount;

                #region 同时只启两个线程进行采集


                IntialThread();

                for (int i = 1; i <= catResponse.data.pageCount; i++)  //小于最后一页继续抓取
                {
                    // Throttle: it polls every 200 ms until fewer than two workers are running.
                    // For example, with 5 pages, pages 1 and 2 start at once, and page 3 waits for
                    // one of them to finish.
                    while (ThreadCount >= 2)      //当线程数大于2时，主线程就sleep
                    {
                        Application.DoEvents();
                        Thread.Sleep(200);
                    }

                    // The counter is raised before the thread starts, so the wait loops count the
                    // worker even before it runs.
                    AddThread();

                    var thisParams_page = new params_shopinfo_page()
                    {
                        toolShopId = _params.toolShopId,
                        taoShopId = _params.taoShopId,
                        shopUrl = _params.shopUrl,
                        shopType = _params.shopType,
                        page = i,
                        catName = item.name,
                        catId = item.id

                    };
                    var thread = new Thread(new ParameterizedThreadStart(TheadTask));
                    thread.IsBackground = true;
                    thread.Start(thisParams_page);
                }

                // Waits for every worker of this category to finish, because the next category
                // resets the page counter and _totalPage.
                while (ThreadCount > 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }

                #endregion

            }
            controlProgress.Complete("抓取完成！！！");
            _statusControls(true);
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 线程执行任务
        /// </summary>
        /// <param name="thisParams"></param>
        private void TheadTask(object thisParams)
        {
            // Errors are logged, not rethrown. The finally block always lowers the thread count,
            // so the search thread's wait loops do not wait forever.
            params_shopinfo_page _params = (params_shopinfo_page)thisParams;
            try
            {
                var catResponse = PublicAPI.GetTaoShopItemsByAssembly(_params.taoShopId, "", _params.page, _params.shopType, _params.catId, _fun, _params.toolShopId);
                if (catResponse != null && catResponse.data != null)
                {
                    LoadDgvData(catResponse.data.items);
                }
            }
            catch (Exception e)
            {
                Renrafen.CommonUtil.Log.WriteLog("线程执行失败：" + e.Message);
            }
            finally
            {
                RemoveThread();
                PageAdd();
                // Page() is the number of finished pages. The title shows the next page unless
                // that would pass the total. For example, with 5 pages, 3 finished shows 4, and 5
                // finished shows 5.
                controlProgress.SetTitle(string.Format(ProgressTitleTemplate, _params.catName, _totalPage, Page() + ((Page() + 1) > _totalPage ? 0 : 1)));
            }

        }

        /// <summary>
        /// 加载DATAGRIDVIEW数据
        /// </summary>
        /// <param name="list"></param>
        public void LoadDgvData(IList<ShopItems_Item_Entity> list)
        {
            // Called from worker threads. Invoke runs the same method on the UI thread and blocks
            // the worker until its rows are added.
            if (this.InvokeRequired)
            {
                GateLoadDgvData mds = LoadDgvData;
                Invoke(mds, list);
            }
            else
            {
                // Rows are appended, and nothing here removes rows from earlier pages or earlier
                // searches.
                foreach (var item in list)
                {
                    var index = dgvOrderList.Rows.Add();
                    var row = dgvOrderList.Rows[index];
                    dgvAddRow(row, item);
                }
                // Renumbers the row headers after the append, then clears the default selection of
                // the first row.
                dgvOrderList.SortRowHeaderIndex();
                dgvOrderList.Rows[0].Selected = false;
                dgvOrderList.Refresh();
            }
        }

        /// <summary>
        /// 添加一行数据到datagridview
        /// </summary>
        /// <returns></returns>
        public void dgvAddRow(DataGridViewRow row, ShopItems_Item_Entity item)
        {
            // These cell names must match the columns created in InitFrozenColumn.
            row.Cells["itemId"].Value = item.itemId;
            row.Cells["title"].Value = item.title;
            row.Cells["price"].Value = item.price;

            // The full entity is kept in Tag, so later code can read fields the grid does not
            // show.
            row.Tag = item;
        }

        /// <summary>
        /// 加载datagridview，因为控件不是当前线程，所以要进行设置代理类
        /// </summary>
        /// <param name="list"></param>
        private delegate void GateLoadDgvData(IList<ShopItems_Item_Entity> list);

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="state"></param>
        private delegate void gateStatusControls(bool state);

    }
}
