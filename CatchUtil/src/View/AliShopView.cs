/*
 * Lets the user pick products from one online shop: enter a shop address, load its category tree,
 * check categories, search, prune the result grid, and confirm. btnGetCat_Click fills the tree
 * through ShopProListRequest.GetCat. btnSearch_Click starts a background coordinator (TheadSearch)
 * that, for each checked category, asks for page 1 to learn the page count. It then starts one
 * worker (TheadTask) per page, with at most two running at once, and each worker adds its rows to
 * the grid on the UI thread. memberId is shared by reference across all requests, while the worker
 * count and the finished-page count each sit behind their own lock.
 */
using CatchUtil._1688;
using CatchUtil.Entity;
using CatchUtil.shopEntity;
using CatchUtil.subView;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CatchUtil.View
{
    /// <summary>
    /// Dialog form; CatchList is public and is filled only by the finish button, which also sets
    /// DialogResult to OK.
    /// </summary>
    public class AliShopView : XtraForm
    {

        private IContainer components = null;

        private SimpleButton btnReturn;

        private LinkLabel linkLabelDel;

        private GridViewWithCheckBox dgvOrderList;

        private Label label2;

        private TextBox txtShopUrl;

        private SimpleButton btnSearch;

        private UserControlProgress controlProgress;
        private SimpleButton btnGetCat;

        private global::DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

        private TreeView TreeViewCat;

        private SimpleButton btnTest;
        private SimpleButton btnSelectAllCat;
        private SimpleButton btnCancelCat;
        private GroupBox groupBox1;
        private Label label1;

        /// <summary>
        /// Passed by ref to every ShopProListRequest call, so those calls can read or replace it;
        /// emptied whenever the address text changes.
        /// </summary>
        private string memberId;
        /// <summary>
        /// Format arguments are {0} category name, {1} total pages and {2} page number, as filled
        /// in TheadSearch and TheadTask.
        /// </summary>
        private string ProgressTitleTemplate;
        /// <summary>
        /// Rebuilt from scratch on each finish click, with one detail-page address per distinct
        /// product id in the grid.
        /// </summary>
        public List<string> CatchList;
        /// <summary>
        /// Coordinator thread started by SearchShopItems; FormClosing aborts it if it is still
        /// alive.
        /// </summary>
        private Thread searchThead;
        /// <summary>
        /// Guards _ThreadCount for the coordinator and the page workers.
        /// </summary>
        private object _ObjectLock;
        /// <summary>
        /// Number of page workers currently running; TheadSearch waits while it is 2 or more.
        /// </summary>
        private int _ThreadCount;
        /// <summary>
        /// Guards _currPage, separately from the worker-count lock.
        /// </summary>
        private object _PageObject;
        /// <summary>
        /// Page count of the category being searched; the coordinator writes it and the workers
        /// read it for the progress title.
        /// </summary>
        private int _totalPage;
        /// <summary>
        /// Number of page workers that have finished for the current category, reset per category
        /// by PageInit.
        /// </summary>
        private int _currPage;
        /// <summary>
        /// Disposes designer components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the left panel holds the address box, category tree, buttons, progress
        /// control and hint box, and the right panel holds the product grid. btnTest is created
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CatchUtil.View.AliShopView));
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabelDel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtShopUrl = new System.Windows.Forms.TextBox();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetCat = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnCancelCat = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectAllCat = new DevExpress.XtraEditors.SimpleButton();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.TreeViewCat = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.controlProgress = new CatchUtil.UserControlProgress();
            this.dgvOrderList = new CatchUtil.GridViewWithCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            base.SuspendLayout();
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(4, 482);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(153, 23);
            this.btnReturn.TabIndex = 7;
            this.btnReturn.Text = "完成选择";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // linkLabelDel
            // 
            this.linkLabelDel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.linkLabelDel.AutoSize = true;
            this.linkLabelDel.Location = new System.Drawing.Point(1, 694);
            this.linkLabelDel.Name = "linkLabelDel";
            this.linkLabelDel.Size = new System.Drawing.Size(67, 14);
            this.linkLabelDel.TabIndex = 9;
            this.linkLabelDel.TabStop = true;
            this.linkLabelDel.Text = "删除选中项";
            this.linkLabelDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDel_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "请输入商品所在店铺地址：";
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShopUrl.Location = new System.Drawing.Point(6, 22);
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.Size = new System.Drawing.Size(332, 21);
            this.txtShopUrl.TabIndex = 4;
            this.txtShopUrl.TextChanged += new System.EventHandler(this.txtShopUrl_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(2, 376);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(155, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnGetCat
            // 
            this.btnGetCat.Location = new System.Drawing.Point(4, 53);
            this.btnGetCat.Name = "btnGetCat";
            this.btnGetCat.Size = new System.Drawing.Size(234, 23);
            this.btnGetCat.TabIndex = 9;
            this.btnGetCat.Text = "获取类目";
            this.btnGetCat.Click += new System.EventHandler(this.btnGetCat_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnCancelCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnSelectAllCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnTest);
            this.splitContainerControl1.Panel1.Controls.Add(this.TreeViewCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnGetCat);
            this.splitContainerControl1.Panel1.Controls.Add(this.controlProgress);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnReturn);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnSearch);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtShopUrl);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.dgvOrderList);
            this.splitContainerControl1.Panel2.Controls.Add(this.linkLabelDel);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1034, 719);
            this.splitContainerControl1.SplitterPosition = 346;
            this.splitContainerControl1.TabIndex = 11;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // btnCancelCat
            // 
            this.btnCancelCat.Location = new System.Drawing.Point(74, 337);
            this.btnCancelCat.Name = "btnCancelCat";
            this.btnCancelCat.Size = new System.Drawing.Size(90, 23);
            this.btnCancelCat.TabIndex = 11;
            this.btnCancelCat.Text = "清除所有选择";
            this.btnCancelCat.Click += new System.EventHandler(this.btnCancelCat_Click);
            // 
            // btnSelectAllCat
            // 
            this.btnSelectAllCat.Location = new System.Drawing.Point(3, 337);
            this.btnSelectAllCat.Name = "btnSelectAllCat";
            this.btnSelectAllCat.Size = new System.Drawing.Size(64, 23);
            this.btnSelectAllCat.TabIndex = 11;
            this.btnSelectAllCat.Text = "全选";
            this.btnSelectAllCat.Click += new System.EventHandler(this.btnSelectAllCat_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(244, 53);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "test";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // TreeViewCat
            // 
            this.TreeViewCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeViewCat.CheckBoxes = true;
            this.TreeViewCat.Location = new System.Drawing.Point(6, 82);
            this.TreeViewCat.Name = "TreeViewCat";
            this.TreeViewCat.Size = new System.Drawing.Size(330, 251);
            this.TreeViewCat.TabIndex = 10;
            this.TreeViewCat.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.OrangeRed;
            this.groupBox1.Location = new System.Drawing.Point(2, 521);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 184);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(324, 163);
            this.label1.TabIndex = 0;
            this.label1.Text = "1:如果不选择任何类目，那么将默认采集整个店铺的所有商品；\r\n\r\n2:如果只选择某个父类目（比如：鞋靴/服装那么将采集此节点下的所有子类目的商品，但不包括父类目的商品；\r\n\r\n" +
    "3:如果你只对父类目下面的某个子类目感兴趣，请选择父类目的某个子类目，选择后嘉宾有逻辑将其父类目自动置为选中状态；\r\n\r\n4:如果觉得选择太繁琐，你可以点全选，清除" +
    "选择等\r\n";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // controlProgress
            // 
            this.controlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.controlProgress.interval = 50;
            this.controlProgress.Location = new System.Drawing.Point(4, 405);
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
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.dgvOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            this.dgvOrderList.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9f);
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
            this.dgvOrderList.Size = new System.Drawing.Size(673, 690);
            this.dgvOrderList.TabIndex = 8;
            // 
            // AliShopView
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1034, 719);
            base.Controls.Add(this.splitContainerControl1);
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.Name = "AliShopView";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择采集商品";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AliShopView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            base.ResumeLayout(false);
        }
        
        /// <summary>
        /// The fields must be set before InitializeComponent, and InitFrozenColumn must run after
        /// it because it needs dgvOrderList to exist.
        /// </summary>
        public AliShopView()
        {
            this.memberId = string.Empty;
            this.ProgressTitleTemplate = "[{0}]共有{1}页，当前城西第{2}页...";
            this.CatchList = new List<string>();
            this._ObjectLock = new object();
            this._PageObject = new object();
            this.InitializeComponent();
            this.InitFrozenColumn();
            this.Init();
        }
        
        /// <summary>
        /// Replaces the grid's columns with a checkbox column plus productID, title and price.
        /// dgvAddRow addresses cells by these names, so renaming a column breaks row filling.
        /// </summary>
        public void InitFrozenColumn()
        {
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                Padding = new Padding(5, 0, 0, 0)
            };
            DataGridViewCellStyle style2 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.dgvOrderList.Columns.Clear();
            this.dgvOrderList.AddCheckBoxColumn();
            this.dgvOrderList.CheckBoxColumnVisible = true;
            // The id column is hidden and frozen; btnReturn_Click reads ids from the row Tag, not
            // from this cell.
            this.dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn { Name = "productID", HeaderText = "productID", Visible = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Frozen = true, SortMode = DataGridViewColumnSortMode.Automatic });
            this.dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn { Name = "title", HeaderText = "标题", Visible = true, Width = 450, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic });
            this.dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn { Name = "price", HeaderText = "价格￥", Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, SortMode = DataGridViewColumnSortMode.Automatic });
        }
        
        public void Init()
        {
        }
        
        /// <summary>
        /// Removes every selected row, then calls SortRowHeaderIndex and deselects the first row,
        /// the same follow-up that LoadDgvData performs after adding rows.
        /// </summary>
        private void linkLabelDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow current in this.dgvOrderList.SelectedRows)
            {
                this.dgvOrderList.Rows.Remove(current);
            }
            this.dgvOrderList.SortRowHeaderIndex();
            if (this.dgvOrderList.Rows.Count > 0)
            {
                this.dgvOrderList.Rows[0].Selected = false;
            }
        }
        
        /// <summary>
        /// Validates the address, fetches the category list behind a progress bar, and rebuilds the
        /// tree. A null result or any exception is reported in a message box, leaving the tree
        /// empty.
        /// </summary>
        private void btnGetCat_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtShopUrl.Text))
                {
                    XtraMessageBox.Show("请输入店铺地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Substring test on the lower-cased text, so an address in any letter case, or
                    // with extra path or query text, passes as long as it contains the host name.
                    if (!this.txtShopUrl.Text.ToLower().Contains("1688.com"))
                    {
                        XtraMessageBox.Show("非法1688.com店铺地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Cleared before the fetch, so a failed fetch leaves no stale categories
                        // to search.
                        this.TreeViewCat.Nodes.Clear();
                        // GetShopCat reads the address box and updates memberId by ref; the list
                        // is cast back from the object that Excute returns.
                        IList<ShopCatEntity> list = (IList<ShopCatEntity>)ExcuteUseProgessBar.Excute("获取店铺后台类目", new ExcuteDelegate(this.GetShopCat), null);
                        if (list == null)
                        {
                            XtraMessageBox.Show("获取店铺类目出错，请检查店铺地址或网络连通性！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            foreach (ShopCatEntity current in list)
                            {
                                TreeNode treeNode = new TreeNode();
                                treeNode.Text = current.fullName + "[共" + current.count + "件商品]";
                                // The entity kept in Tag is what GetSelectNote collects when a
                                // search starts.
                                treeNode.Tag = current;
                                if (current.children != null)
                                {
                                    this.SetTreeData(treeNode, current.children);
                                }
                                this.TreeViewCat.Nodes.Add(treeNode);
                            }
                            this.TreeViewCat.ExpandAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Matches the ExcuteDelegate shape and ignores parms. It trims the address, so surrounding
        /// spaces in the box do not reach the request.
        /// </summary>
        public object GetShopCat(params object[] parms)
        {
            return ShopProListRequest.GetCat(this.txtShopUrl.Text.Trim(), ref this.memberId);
        }
        
        /// <summary>
        /// Any edit drops the member id and the categories, so a search cannot mix categories from
        /// one shop with the address of another.
        /// </summary>
        private void txtShopUrl_TextChanged(object sender, EventArgs e)
        {
            this.memberId = "";
            this.TreeViewCat.Nodes.Clear();
        }
        
        /// <summary>
        /// Only mouse clicks are handled. The helpers set Checked in code, which raises AfterCheck
        /// with a non-mouse Action, so they do not re-enter this handler. Checking a node checks
        /// its whole subtree and then any ancestor whose children are all checked. Unchecking
        /// clears the subtree and every ancestor.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                bool @checked = e.Node.Checked;
                if (@checked)
                {
                    this.setChildNodeCheckedState(e.Node, true);
                    this.setParentNodeCheckedStateTrue(e.Node);
                }
                else
                {
                    this.setChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null)
                    {
                        this.setParentNodeCheckedState(e.Node, false);
                    }
                }
            }
        }
        
        /// <summary>
        /// Requires currNode to have a parent. It sets each ancestor in turn, stopping at the root;
        /// the caller checks for a parent first.
        /// </summary>
        private void setParentNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNode parent = currNode.Parent;
            parent.Checked = state;
            if (currNode.Parent.Parent != null)
            {
                this.setParentNodeCheckedState(currNode.Parent, state);
            }
        }
        
        /// <summary>
        /// Depth-first: each child is set before its own children, down to the leaves.
        /// </summary>
        private void setChildNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
            {
                foreach (TreeNode treeNode in nodes)
                {
                    treeNode.Checked = state;
                    this.setChildNodeCheckedState(treeNode, state);
                }
            }
        }
        
        /// <summary>
        /// Walks all the way to the root but checks a parent only when all of its children are
        /// checked. Example: parent P has children A and B, and the user checks A. P stays
        /// unchecked until B is also checked, and a grandparent changes only once P and all of P's
        /// siblings are checked.
        /// </summary>
        private void setParentNodeCheckedStateTrue(TreeNode currNode)
        {
            if (currNode.Parent != null)
            {
                bool allChecked = true;
                foreach (TreeNode treeNode in currNode.Parent.Nodes)
                {
                    if (!treeNode.Checked)
                    {
                        allChecked = false;
                        break;
                    }
                }
                if (allChecked)
                {
                    currNode.Parent.Checked = true;
                }
                this.setParentNodeCheckedStateTrue(currNode.Parent);
            }
        }
        
        /// <summary>
        /// Builds child nodes the same way btnGetCat_Click builds the top level, recursing while an
        /// entity has children.
        /// </summary>
        private void SetTreeData(TreeNode currNode, IList<ShopCatEntity> dataList)
        {
            foreach (ShopCatEntity current in dataList)
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Text = current.fullName + "[共" + current.count + "件商品]";
                treeNode.Tag = current;
                if (current.children != null)
                {
                    this.SetTreeData(treeNode, current.children);
                }
                currNode.Nodes.Add(treeNode);
            }
        }
        
        /// <summary>
        /// Collects the checked categories the same way a search does and serializes them with
        /// Json.NET.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.TreeViewCat.SelectedNode;
            List<ShopCatEntity> list = new List<ShopCatEntity>();
            this.GetSelectNote(list, this.TreeViewCat.Nodes);
            JsonConvert.SerializeObject(list);
        }
        
        /// <summary>
        /// A checked node is added and its subtree is skipped, while an unchecked node is searched
        /// further down. Example: if P is checked with children A and B, only P is collected; if P
        /// is unchecked and A is checked, only A is collected.
        /// </summary>
        private void GetSelectNote(List<ShopCatEntity> catList, TreeNodeCollection notes)
        {
            if (notes != null)
            {
                foreach (TreeNode treeNode in notes)
                {
                    bool @checked = treeNode.Checked;
                    if (@checked)
                    {
                        catList.Add((ShopCatEntity)treeNode.Tag);
                    }
                    else
                    {
                        this.GetSelectNote(catList, treeNode.Nodes);
                    }
                }
            }
        }
        
        /// <summary>
        /// Resets the worker count before the pages of a category are started.
        /// </summary>
        private void IntialThread()
        {
            object currLock = default(object);
            Monitor.Enter(currLock = _ObjectLock);
            try
            {
                _ThreadCount = 0;
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
        }
        
        /// <summary>
        /// Called by the coordinator before it starts a worker, so the throttle sees the new worker
        /// at once.
        /// </summary>
        private void AddThread()
        {
            object currLock = default(object);
            Monitor.Enter(currLock = _ObjectLock);
            try
            {
                _ThreadCount++;
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
        }
        
        /// <summary>
        /// Locked read, because workers decrement the count from other threads.
        /// </summary>
        private int ThreadCount
        {
            get
            {
                int result;
                object currLock = default(object);
                Monitor.Enter(currLock = _ObjectLock);
                try
                {
                    result = this._ThreadCount;
                }
                finally
                {
                    System.Threading.Monitor.Exit(currLock);
                }
                return result;
            }
        }
        
        /// <summary>
        /// Never lets the count go below zero, even if it is decremented more times than it was
        /// incremented.
        /// </summary>
        private void RemoveThread()
        {
            object currLock = default(object);
            Monitor.Enter(currLock = _ObjectLock);
            try
            {
                _ThreadCount--;
                if (this._ThreadCount < 0)
                {
                    _ThreadCount = 0;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
        }
        
        /// <summary>
        /// Resets the finished-page counter for a new category.
        /// </summary>
        public void PageInit()
        {
            object currLock = default(object);
            Monitor.Enter(currLock = _PageObject);
            try
            {
                _currPage = 0;
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
        }
        
        /// <summary>
        /// Incremented by each worker in its finally block, whether or not its page loaded.
        /// </summary>
        public void PageAdd()
        {
            object currLock = default(object);
            Monitor.Enter(currLock = _PageObject);
            try
            {
                _currPage++;
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
        }
        
        /// <summary>
        /// Locked read of the finished-page count, used to build the progress title.
        /// </summary>
        public int Page()
        {
            int result;
            object currLock = default(object);
            Monitor.Enter(currLock = _PageObject);
            try
            {
                result = this._currPage;
            }
            finally
            {
                System.Threading.Monitor.Exit(currLock);
            }
            return result;
        }
        
        /// <summary>
        /// Starts the progress animation and disables the inputs before launching the coordinator,
        /// then returns at once; TheadSearch re-enables the inputs when it finishes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.controlProgress.SetTitle("正在搜索....");
            this.controlProgress.Execute();
            this._statusControls(false);
            this.SearchShopItems();
        }
        
        /// <summary>
        /// Marshals to the UI thread when called from the coordinator. The chained assignment gives
        /// the finish, search and category buttons, the tree and the address box the same enabled
        /// state.
        /// </summary>
        private void _statusControls(bool state)
        {
            bool invokeRequired = this.InvokeRequired;
            if (invokeRequired)
            {
                AliShopView.gateStatusControls method = new AliShopView.gateStatusControls(this._statusControls);
                base.Invoke(method, new object[]
                {
                    state
                });
            }
            else
            {
                this.btnReturn.Enabled = (this.TreeViewCat.Enabled = (this.btnSearch.Enabled = (this.txtShopUrl.Enabled = (this.btnGetCat.Enabled = state))));
            }
        }
        
        /// <summary>
        /// A background thread, so it does not keep the process alive after the form's message loop
        /// ends.
        /// </summary>
        private void SearchShopItems()
        {
            this.searchThead = new Thread(new ThreadStart(this.TheadSearch));
            this.searchThead.IsBackground = true;
            this.searchThead.Start();
        }
        
        /// <summary>
        /// Runs off the UI thread, so it reads the tree and the address inside Invoke. With no
        /// category checked, it searches a single entry with a null id, which is passed to Page as
        /// the category.
        /// </summary>
        private void TheadSearch()
        {
            List<ShopCatEntity> list = new List<ShopCatEntity>();
            string shopUrl = null;
            base.Invoke(new MethodInvoker(delegate
            {
                this.GetSelectNote(list, this.TreeViewCat.Nodes);
                shopUrl = this.txtShopUrl.Text;
            }));
            if (list.Count == 0)
            {
                list.Add(new ShopCatEntity
                {
                    fullName = "全部",
                    id = null
                });
            }
            foreach (ShopCatEntity current in list)
            {
                // Only totalPage is used from this response; the loop below requests page 1 again
                // to load its items.
                ProcResponse procResponse = ShopProListRequest.Page(shopUrl, 1, current.id, ref this.memberId);
                if (procResponse != null)
                {
                    this.controlProgress.SetTitle(string.Format(this.ProgressTitleTemplate, current.fullName, procResponse.totalPage, 1));
                    // The counters and _totalPage are reset per category; this is only safe
                    // because the wait below lets every worker of the previous category finish
                    // first.
                    this.PageInit();
                    this._totalPage = procResponse.totalPage;
                    this.IntialThread();
                    for (int i = 1; i <= procResponse.totalPage; i++)
                    {
                        // Polls every 200 ms while two workers are running, which limits each
                        // category to two parallel page requests.
                        while (this.ThreadCount >= 2)
                        {
                            Application.DoEvents();
                            Thread.Sleep(200);
                        }
                        this.AddThread();
                        // ParameterizedThreadStart takes one object, so everything the worker
                        // needs is packed into this entity.
                        AliViewParamsEntity antData = new AliViewParamsEntity
                        {
                            shopUrl = shopUrl,
                            page = i,
                            catId = current.id,
                            catName = current.fullName
                        };
                        new Thread(new ParameterizedThreadStart(this.TheadTask))
                        {
                            IsBackground = true
                        }.Start(antData);
                    }
                }
                // Waits for every worker of this category before moving to the next one. If the
                // first request returned null, no worker was started and the count is already
                // zero.
                while (this.ThreadCount > 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }
            }
            // Runs after the last category: shows completion and re-enables the inputs through the
            // marshalled call.
            this.controlProgress.Complete("搜索完成！");
            this._statusControls(true);
            Thread.CurrentThread.Abort();
        }
        
        /// <summary>
        /// Fetches one page and adds its items. Failures are logged with a prefix rather than
        /// rethrown. The finally block always decrements the worker count and increments the page
        /// count, so the coordinator's wait loops end even when a page fails.
        /// </summary>
        private void TheadTask(object thisParams)
        {
            AliViewParamsEntity aliViewParamsEntity = (AliViewParamsEntity)thisParams;
            try
            {
                ProcResponse procResponse = ShopProListRequest.Page(aliViewParamsEntity.shopUrl, aliViewParamsEntity.page, aliViewParamsEntity.catId, ref this.memberId);
                if (procResponse != null && procResponse.items != null)
                {
                    this.LoadDgvData(procResponse.items);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("TheadTask#" + ex.Message);
            }
            finally
            {
                this.RemoveThread();
                this.PageAdd();
                // Shows the next page number, capped at the total. Example: with 5 pages, after 3
                // finish it shows 3+1=4; after all 5 finish, 5+1 exceeds 5, so it shows 5.
                this.controlProgress.SetTitle(string.Format(this.ProgressTitleTemplate, aliViewParamsEntity.catName, this._totalPage, this.Page() + ((this.Page() + 1 > this._totalPage) ? 0 : 1)));
            }
        }
        
        /// <summary>
        /// Called from worker threads; Invoke is synchronous, so the worker waits until its rows
        /// are in the grid before its finally block runs.
        /// </summary>
        public void LoadDgvData(IList<ProcItem> list)
        {
            bool invokeRequired = this.InvokeRequired;
            if (invokeRequired)
            {
                AliShopView.GateLoadDgvData method = new AliShopView.GateLoadDgvData(this.LoadDgvData);
                base.Invoke(method, new object[]
                {
                    list
                });
            }
            else
            {
                foreach (ProcItem current in list)
                {
                    int index = this.dgvOrderList.Rows.Add();
                    DataGridViewRow row = this.dgvOrderList.Rows[index];
                    this.dgvAddRow(row, current);
                }
                // Row headers are re-sorted after each batch, and the first row's automatic
                // selection is cleared so the delete link removes nothing unintended.
                this.dgvOrderList.SortRowHeaderIndex();
                if (this.dgvOrderList.Rows.Count > 0)
                {
                    this.dgvOrderList.Rows[0].Selected = false;
                }
                this.dgvOrderList.Refresh();
            }
        }
        
        /// <summary>
        /// The item stored in Tag is what btnReturn_Click reads back; the cell names must match
        /// InitFrozenColumn.
        /// </summary>
        public void dgvAddRow(DataGridViewRow row, ProcItem item)
        {
            row.Cells["productID"].Value = item.id;
            row.Cells["title"].Value = item.title;
            row.Cells["price"].Value = item.price;
            row.Tag = item;
        }
        
        /// <summary>
        /// Skips rows without a Tag and keeps only the first row for each id, then formats each id
        /// into a detail-page address. Setting DialogResult closes the form when it is shown
        /// modally.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.CatchList.Clear();
            List<string> list = new List<string>();
            foreach (DataGridViewRow dataGridViewRow in this.dgvOrderList.Rows)
            {
                ProcItem procItem = (ProcItem)dataGridViewRow.Tag;
                if (procItem != null && !list.Contains(procItem.id))
                {
                    list.Add(procItem.id);
                    this.CatchList.Add(string.Format("https://detail.1688.com/offer/{0}.html", procItem.id));
                }
            }
            base.DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Stops the progress display and aborts the coordinator if it is still running.
        /// </summary>
        private void AliShopView_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.controlProgress.Complete("停止采集！");
            if (this.searchThead != null && this.searchThead.IsAlive)
            {
                this.searchThead.Abort();
            }
        }
        
        /// <summary>
        /// These Checked changes are made in code, so treeView1_AfterCheck ignores them and every
        /// node, at every depth, is set explicitly.
        /// </summary>
        private void btnSelectAllCat_Click(object sender, EventArgs e)
        {
            bool @checked = true;
            TreeNodeCollection nodes = this.TreeViewCat.Nodes;
            if (nodes.Count > 0)
            {
                foreach (TreeNode treeNode in nodes)
                {
                    treeNode.Checked = @checked;
                    this.setChildNodeCheckedState(treeNode, @checked);
                }
            }
        }
        
        /// <summary>
        /// Clears every node at every depth in code; afterward GetSelectNote finds nothing, so a
        /// search covers the whole shop.
        /// </summary>
        private void btnCancelCat_Click(object sender, EventArgs e)
        {
            bool @checked = false;
            TreeNodeCollection nodes = this.TreeViewCat.Nodes;
            if (nodes.Count > 0)
            {
                foreach (TreeNode treeNode in nodes)
                {
                    treeNode.Checked = @checked;
                    this.setChildNodeCheckedState(treeNode, @checked);
                }
            }
        }
        
        /// <summary>
        /// Delegate types used by Invoke to re-call LoadDgvData on the UI thread.
        /// </summary>
        private delegate void GateLoadDgvData(IList<ProcItem> list);
        
        /// <summary>
        /// Delegate type used by Invoke to re-call _statusControls on the UI thread.
        /// </summary>
        private delegate void gateStatusControls(bool state);
    }
}
