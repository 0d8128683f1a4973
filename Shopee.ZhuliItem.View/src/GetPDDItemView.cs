/*
 * A dialog that turns typed goods IDs or product links into a list of product URLs for the caller.
 * The constructor builds the grid columns and fills the sort lists for the platform named by
 * sysName. The same sysName later picks the URL prefix when searching. A search parses the text
 * box, fills one grid row per goods ID and keeps each URL in that row's Tag; the link column, the
 * remove link and the OK button all work from those rows. On OK the chosen URLs are appended to
 * CatchUrl, one per line, and the dialog closes with DialogResult.OK, so the caller reads CatchUrl
 * after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IPresenter;
namespace Shopee.ZhuliItem.View
{
    public partial class GetPDDItemView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Icon is set before InitializeComponent. InitView must run after InitializeComponent
        /// because it touches the controls. SysName must be set before InitView because
        /// initCmbSortBy reads it.
        /// </summary>
        public GetPDDItemView(string sysName)
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
            SysName = sysName;
            this.InitView();
        }
        /// <summary>
        /// Backing field for GetItemUrlPresenter. It stays null until the property is first read.
        /// </summary>
        private IGetItemUrlPresenter _getItemUrlPresenter = null;
        /// <summary>
        /// Only btnOk_Click writes this, and it appends rather than resets. A value the caller set
        /// beforehand stays at the front, and with no qualifying rows it keeps that earlier value,
        /// which is null if the caller never set it.
        /// </summary>
        public string CatchUrl { get; set; }

        #region 属性
        /// <summary>
        /// Set once in the constructor. "PDDPifa" selects the batch sort list in initCmbSortBy and
        /// the batch URL prefix in btnSearch_Click; any other value selects the default list and
        /// prefix.
        /// </summary>
        private string SysName = "";
        IList<string> _columnNameList = new List<string>();
        /// <summary>
        /// The presenter is created lazily on first read. The setter allows replacing it before
        /// that.
        /// </summary>
        private IGetItemUrlPresenter GetItemUrlPresenter
        {
            // Assigning null here makes the next read resolve a fresh presenter.
            set { _getItemUrlPresenter = value; }
            get
            {
                if (_getItemUrlPresenter == null)
                {
                    // Resolved through ObjectGetter on the first read and cached in the field, so
                    // later reads return the same instance.
                    _getItemUrlPresenter = ObjectGetter.GetPresenter<IGetItemUrlPresenter>();
                    
                }
                return _getItemUrlPresenter;
            }

        }
        #endregion
        public void InitView()
        {
            // Columns are built before anything else, because the row-filling overload looks cells
            // up by these column names.
            InitDgv();
            bool win10chec = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));
            initCmbSortBy(SysName);
            // These run after initCmbSortBy and hide the category and coupon controls on every
            // load. They become visible only when rdbPDD_CheckedChanged sees rdbDDJB checked.
            rdbPDD.Enabled = false;
            cmbSort.Visible = false;
            lblSort.Visible = false;
            ckbwithCoupon.Visible = false;
        }
        private void initCmbSort()
        {
            // Each Bean pairs a display Name with a string Value. Once bound below, cmbSort shows
            // Name and reports Value as SelectedValue.
            IList<Renrafen.CommonUtil.Bean> x = new List<Renrafen.CommonUtil.Bean>();
            Bean bean;
            bean = new Bean();
            bean.Name = "精选";
            bean.Value = "0";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "水果";
            bean.Value = "13";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "美食";
            bean.Value = "1";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "内衣";
            bean.Value = "1282";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "母婴";
            bean.Value = "4";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "百货";
            bean.Value = "15";
            x.Add(bean);

            bean = new Bean();
            bean.Name = "服饰";
            bean.Value = "14";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "鞋包";
            bean.Value = "1281";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "电器";
            bean.Value = "18";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "男装";
            bean.Value = "743";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "家装";
            bean.Value = "1917";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "美妆";
            bean.Value = "16";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "家纺";
            bean.Value = "818";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "手机";
            bean.Value = "1543";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "运动";
            bean.Value = "1451";
            x.Add(bean);
            bean = new Bean();
            bean.Name = "汽车";
            bean.Value = "2048";
            x.Add(bean);

            // DataSource is cleared first so the old list is unbound while the members change. It
            // is assigned last so DisplayMember and ValueMember already apply when the new list
            // binds.
            cmbSort.DataSource = null;
            cmbSort.DisplayMember = "Name";
            cmbSort.ValueMember = "Value";
            cmbSort.DataSource = x;

        }
        private void initCmbSortBy(string sys)
        {
            // Only "PDDPifa" gets the batch sort list. Every other value, including an empty name,
            // takes the else branch and selects the DDJB platform.
            if (sys == "PDDPifa")
            {
                // If this changes the check state, the radio buttons' CheckedChanged events run
                // rdbPDD_CheckedChanged, which calls this method again with "PDDPifa". The nested
                // call finds rdbPDDPifa already checked, so it only binds the same list; it does
                // not recurse further. rdbPDDPifa is hidden, but checking it from code still
                // works.
                rdbPDDPifa.Checked = true;
                IList<Bean> x = new List<Bean>();
                // In this list the four Values 0 to 3 are distinct, so SelectedValue identifies
                // the entry.
                x.Add(new Bean { Name = "默认", Value = "0" });
                x.Add(new Bean { Name = "销量从高到低", Value = "1" });
                x.Add(new Bean { Name = "价格从高到低", Value = "2" });
                x.Add(new Bean { Name = "价格从低到高", Value = "3" });
                cmbSortBy.DataSource = null;
                cmbSortBy.DisplayMember = "Name";
                cmbSortBy.ValueMember = "Value";
                cmbSortBy.DataSource = x;
            }
            else
            {
                // The category list is rebuilt on every pass through this branch, and rebinding a
                // new DataSource moves cmbSort's selection back to its first entry.
                initCmbSort();
                // Setting Checked raises CheckedChanged only when the value actually changes. That
                // call re-enters this method through rdbPDD_CheckedChanged. The nested call finds
                // rdbDDJB already checked, so it goes no deeper, and this outer call then rebinds
                // cmbSortBy again.
                rdbDDJB.Checked = true;
                IList<Bean> x = new List<Bean>();
                Bean bean = new Bean();
                bean.Name = "默认";
                // "默认" and "销量从高到低" both carry Value "6", so SelectedValue alone cannot tell them
                // apart.
                bean.Value = "6";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "佣金比例从低到高";
                bean.Value = "1";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "佣金比例从高到低";
                bean.Value = "2";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "价格从低到高";
                bean.Value = "3";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "价格从高到低";
                bean.Value = "4";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "销量从低到高";
                bean.Value = "5";
                x.Add(bean);

                bean = new Bean();
                bean.Name = "销量从高到低";
                bean.Value = "6";
                x.Add(bean);

                cmbSortBy.DataSource = null;
                cmbSortBy.DisplayMember = "Name";
                cmbSortBy.ValueMember = "Value";
                cmbSortBy.DataSource = x;
            }
        }
        /// <summary>
        /// Column names here are the keys used by the row-filling overload and by
        /// dgvOrderList_CellMouseDown, so renaming one breaks both. colPrice and colMarket_price
        /// are hidden but still filled.
        /// </summary>
        private void InitDgv()
        {
            // Clearing first lets this run again without duplicating columns. The checkbox column
            // is added before the data columns.
            dgvOrderList.Columns.Clear();
            dgvOrderList.AddCheckBoxColumn();
            dgvOrderList.CheckBoxColumnVisible = true;

            // A link column, so product names render as links. dgvOrderList_CellMouseDown opens
            // the row's URL when a cell in this column is clicked.
            dgvOrderList.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colProductName",
                HeaderText = "商品名称",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });

            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCouponDiscount",
                HeaderText = "优惠券金额",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCouponRemainQuantity",
                HeaderText = "优惠券剩余数量",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colEarn",
                HeaderText = "赚取",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
                Width = 50
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colPercent",
                HeaderText = "比率",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
                Width = 50
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colPrice",
                HeaderText = "商品团购价",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colNormal_price",
                HeaderText = "价格",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colMarket_price",
                HeaderText = "商品市场价",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });

            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colSaleNums",
                HeaderText = "商品销量",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
        }
        /// <summary>
        /// 查询：输入的商品编号或链接（空格、逗号或换行分隔）列为待抓取的商品链接
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            IList<Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity> list = new List<Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity>();
            // Space, comma, CR and LF all separate tokens, and RemoveEmptyEntries drops the gaps.
            // For example, "123,,456\r\n" yields two tokens, "123" and "456".
            foreach (string value in txbSearchValue.Text.Split(new char[] { ' ', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A token matches when it contains goods_id=, goodsId= or gid= followed by digits
                // anywhere, so whole links work, or when it consists only of digits. For
                // "...goods.html?goods_id=42&a=1" group 1 is "42". For "42" group 2 is "42". A
                // token such as "abc" fails and is skipped without a message.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(value, @"(?:goods_id|goodsId|gid)=(\d+)|^(\d+)$");
                if (!m.Success)
                {
                    continue;
                }
                // On a match exactly one side of the alternation succeeds, so this takes the
                // digits from whichever side matched.
                string goodsId = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity entity = new Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity();
                // No product details are fetched here. The ID stands in as the name, and the
                // price, sales and coupon fields are left unset.
                entity.ItemName = goodsId;
                // The prefix follows SysName, not the radio button checked now, so switching
                // platforms inside the dialog does not change the links built. Both prefixes
                // contain "http", so every row built here passes the http checks in the click and
                // OK handlers.
                entity.ItemUrl = (SysName == "PDDPifa" ? "https://pifa.pinduoduo.com/goods/detail/?gid=" : "http://mobile.yangkeduo.com/goods.html?goods_id=") + goodsId;
                list.Add(entity);
            }
            // When no token parsed, the method returns before InitDgv, so the grid keeps its
            // previous rows.
            if (list.Count == 0)
            {
                XtraMessageBox.Show("请输入拼多多商品编号或链接");
                return;
            }
            // This replaces the grid contents, so each successful search discards the rows from
            // earlier searches.
            InitDgv(list);
        }
        private void txbSearchValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // btnSearch_Click receives null sender and null event args from this call.
                btnSearch_Click(null, null);
            }
        }
        /// <summary>
        /// Fills one grid row per entity and stores ItemUrl in row.Tag, which the click and OK
        /// handlers read. A null list throws at Count. An empty list leaves the grid empty and
        /// skips the Rows[0] access.
        /// </summary>
        private void InitDgv(IList<Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity> catchItemUrlList)
        {
            // Clearing before filling means the grid holds only the latest list.
            if (dgvOrderList.Rows.Count > 0)
            {
                dgvOrderList.Rows.Clear();
                GC.Collect();
            }
            int i = 0;
            if (catchItemUrlList.Count > 0)
            {
                foreach (Shopee.ZhuliItem.DbEntity.ViewEntity.CatchItemUrlViewEntity info in catchItemUrlList)
                {
                    // Rows.Add() returns the new row's index, which is used to fetch the row and
                    // fill its cells by column name.
                    i = dgvOrderList.Rows.Add();
                    DataGridViewRow row = dgvOrderList.Rows[i];
                    row.Tag = info.ItemUrl;
                    row.Cells["colProductName"].Value = info.ItemName;
                    row.Cells["colPrice"].Value = info.ItemPrice;
                    row.Cells["colNormal_price"].Value = info.ItemNormalPrice;
                    row.Cells["colMarket_price"].Value = info.MarketPrice;
                    row.Cells["colSaleNums"].Value = info.ItemSaleNum;
                    row.Cells["colCouponDiscount"].Value = info.colCouponDiscount;
                    row.Cells["colCouponRemainQuantity"].Value = info.colCouponRemainQuantity;
                    row.Cells["colEarn"].Value = info.colEarn;
                    row.Cells["colPercent"].Value = info.colPercent;
                }
                dgvOrderList.SortRowHeaderIndex();
                // Clears the selection on the first row. Otherwise btnOk_Click would treat it as a
                // user choice and return only that row's URL.
                dgvOrderList.Rows[0].Selected = false;
            }
        }

        private void dgvOrderList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices mean the click landed on a header, not a cell.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // Only the product name column acts as a link. Clicks in other columns do nothing
            // here.
            if (dgvOrderList.Columns[e.ColumnIndex].Name == "colProductName")
            {
                string url = DataConvert.ToString(dgvOrderList.Rows[e.RowIndex].Tag);
                // Only a Tag containing "http" somewhere in the text opens the browser. The link
                // opens on mouse down with any button.
                if (url.IndexOf("http") >= 0)
                    UrlUtil.OpenUrlUseDefaultBrowser(url);
            }
        }
        /// <summary>
        /// The URLs of removed rows go with them, because each URL lives only in its row's Tag, so
        /// btnOk_Click can no longer return them. With no rows selected, nothing is removed.
        /// </summary>
        private void linkDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                dgvOrderList.Rows.Remove(row);
            }
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton, so pressing Esc takes this path too. CatchUrl
        /// is left untouched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string url;
            // Selected rows take precedence. Only when nothing is selected are all rows returned.
            // Each URL containing "http" is appended with "\r\n", so the result always ends with a
            // line break when it is non-empty.
            if (dgvOrderList.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
                {
                    url = DataConvert.ToString(row.Tag);
                    if (url.IndexOf("http") >= 0)
                        CatchUrl += url + "\r\n";
                }
            }
            else
            {
                // The Rows collection follows the grid's current sort order, so the URL lines come
                // out in the order shown on screen.
                foreach (DataGridViewRow row in dgvOrderList.Rows)
                {
                    url = DataConvert.ToString(row.Tag);
                    if (url.IndexOf("http") >= 0)
                        CatchUrl += url + "\r\n";
                }
            }
            // The result is OK even when no URL qualified. In that case CatchUrl holds only what
            // it held before.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// All three platform radio buttons share this handler. It runs twice per switch, once for
        /// the button losing its check and once for the button gaining it. Each branch tests the
        /// current state rather than the sender, so both runs do the same work.
        /// </summary>
        private void rdbPDD_CheckedChanged(object sender, EventArgs e)
        {
            // rdbPDD is hidden and disabled, so a user click cannot reach this branch. If code
            // checks it, initCmbSortBy("PDD") takes the else branch, which checks rdbDDJB. That
            // raises this handler again, so rdbDDJB ends up checked with the category and coupon
            // controls visible.
            if (rdbPDD.Checked)
            {
                cmbSort.Visible = false;
                lblSort.Visible = false;
                ckbwithCoupon.Visible = false;
                initCmbSortBy("PDD");
            }
            else if (rdbDDJB.Checked)
            {
                // This is the only branch that shows the category list, its label and the coupon
                // box. The other two branches hide them.
                ckbwithCoupon.Visible = true;
                cmbSort.Visible = true;
                lblSort.Visible = true;
                initCmbSortBy("DDJB");
            }
            else if (rdbPDDPifa.Checked)
            {
                // The batch platform has no category list or coupon filter, so these controls are
                // hidden before its sort list is bound.
                ckbwithCoupon.Visible = false;
                cmbSort.Visible = false;
                lblSort.Visible = false;
                initCmbSortBy("PDDPifa");
            }
        }

        private void txbNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through. Backspace can still leave the box
            // empty.
            if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9')))
            {
                // Handled = true discards the keystroke, so letters, spaces and '-' never reach
                // the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSearchValue;
        private System.Windows.Forms.TextBox txbSearchValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSortBy;
        /// <summary>
        /// Unlike the other controls this grid is public, so code holding the form can reach it
        /// directly.
        /// </summary>
        public Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox dgvOrderList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkDel;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.CheckBox ckbwithCoupon;
        private System.Windows.Forms.RadioButton rdbPDD;
        private System.Windows.Forms.RadioButton rdbDDJB;
        private System.Windows.Forms.RadioButton rdbPDDPifa;

        protected override void Dispose(bool disposing)
        {
            // Because components stays null, only base.Dispose does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Esc maps to btnCancel through CancelButton. rdbPDD and rdbPDDPifa start
        /// hidden, and rdbDDJB starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSearchValue = new System.Windows.Forms.Label();
            this.txbSearchValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSortBy = new System.Windows.Forms.ComboBox();
            this.dgvOrderList = new Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSort = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.ckbwithCoupon = new System.Windows.Forms.CheckBox();
            this.rdbPDD = new System.Windows.Forms.RadioButton();
            this.rdbDDJB = new System.Windows.Forms.RadioButton();
            this.rdbPDDPifa = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchValue
            // 
            this.lblSearchValue.AutoSize = true;
            this.lblSearchValue.Location = new System.Drawing.Point(14, 46);
            this.lblSearchValue.Name = "lblSearchValue";
            this.lblSearchValue.Size = new System.Drawing.Size(67, 14);
            this.lblSearchValue.TabIndex = 0;
            this.lblSearchValue.Text = "输入关键字";
            // 
            // txbSearchValue
            // 
            this.txbSearchValue.Location = new System.Drawing.Point(81, 43);
            this.txbSearchValue.Name = "txbSearchValue";
            this.txbSearchValue.Size = new System.Drawing.Size(621, 21);
            this.txbSearchValue.TabIndex = 1;
            this.txbSearchValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbSearchValue_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(264, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "排序方式";
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.Location = new System.Drawing.Point(325, 16);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.Size = new System.Drawing.Size(99, 20);
            this.cmbSortBy.TabIndex = 3;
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.DispalyTotalInfo = true;
            this.dgvOrderList.Location = new System.Drawing.Point(16, 78);
            this.dgvOrderList.Margin = new System.Windows.Forms.Padding(2);
            this.dgvOrderList.MinimumSize = new System.Drawing.Size(298, 122);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 50;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(785, 323);
            this.dgvOrderList.TabIndex = 43;
            this.dgvOrderList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderList_CellMouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(437, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 14);
            this.label6.TabIndex = 48;
            this.label6.Text = "采集数量";
            // 
            // txbNum
            // 
            this.txbNum.Location = new System.Drawing.Point(492, 15);
            this.txbNum.Name = "txbNum";
            this.txbNum.Size = new System.Drawing.Size(30, 21);
            this.txbNum.TabIndex = 49;
            this.txbNum.Text = "50";
            this.txbNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNum_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(524, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 14);
            this.label7.TabIndex = 50;
            this.label7.Text = "（1~500）";
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.Location = new System.Drawing.Point(14, 415);
            this.linkDel.Name = "linkDel";
            this.linkDel.Size = new System.Drawing.Size(55, 14);
            this.linkDel.TabIndex = 52;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "移除商品";
            this.linkDel.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(726, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(643, 406);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 53;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(708, 43);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(93, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 56;
            this.label4.Text = "采集平台";
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = true;
            this.lblSort.Location = new System.Drawing.Point(594, 18);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(55, 14);
            this.lblSort.TabIndex = 58;
            this.lblSort.Text = "商品类目";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Location = new System.Drawing.Point(651, 15);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(61, 20);
            this.cmbSort.TabIndex = 59;
            // 
            // ckbwithCoupon
            // 
            this.ckbwithCoupon.AutoSize = true;
            this.ckbwithCoupon.Location = new System.Drawing.Point(720, 17);
            this.ckbwithCoupon.Name = "ckbwithCoupon";
            this.ckbwithCoupon.Size = new System.Drawing.Size(86, 18);
            this.ckbwithCoupon.TabIndex = 60;
            this.ckbwithCoupon.Text = "含有优惠券";
            this.ckbwithCoupon.UseVisualStyleBackColor = true;
            // 
            // rdbPDD
            // 
            this.rdbPDD.AutoSize = true;
            this.rdbPDD.Enabled = false;
            this.rdbPDD.Location = new System.Drawing.Point(398, 415);
            this.rdbPDD.Name = "rdbPDD";
            this.rdbPDD.Size = new System.Drawing.Size(61, 18);
            this.rdbPDD.TabIndex = 61;
            this.rdbPDD.Text = "拼多多";
            this.rdbPDD.UseVisualStyleBackColor = true;
            this.rdbPDD.Visible = false;
            this.rdbPDD.CheckedChanged += new System.EventHandler(this.rdbPDD_CheckedChanged);
            // 
            // rdbDDJB
            // 
            this.rdbDDJB.AutoSize = true;
            this.rdbDDJB.Checked = true;
            this.rdbDDJB.Location = new System.Drawing.Point(176, 17);
            this.rdbDDJB.Name = "rdbDDJB";
            this.rdbDDJB.Size = new System.Drawing.Size(73, 18);
            this.rdbDDJB.TabIndex = 62;
            this.rdbDDJB.TabStop = true;
            this.rdbDDJB.Text = "多多进宝";
            this.rdbDDJB.UseVisualStyleBackColor = true;
            this.rdbDDJB.CheckedChanged += new System.EventHandler(this.rdbPDD_CheckedChanged);
            // 
            // rdbPDDPifa
            // 
            this.rdbPDDPifa.AutoSize = true;
            this.rdbPDDPifa.Location = new System.Drawing.Point(81, 17);
            this.rdbPDDPifa.Name = "rdbPDDPifa";
            this.rdbPDDPifa.Size = new System.Drawing.Size(85, 18);
            this.rdbPDDPifa.TabIndex = 61;
            this.rdbPDDPifa.Text = "拼多多批发";
            this.rdbPDDPifa.UseVisualStyleBackColor = true;
            this.rdbPDDPifa.Visible = false;
            this.rdbPDDPifa.CheckedChanged += new System.EventHandler(this.rdbPDD_CheckedChanged);
            // 
            // GetPDDItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(813, 442);
            this.Controls.Add(this.rdbDDJB);
            this.Controls.Add(this.rdbPDDPifa);
            this.Controls.Add(this.rdbPDD);
            this.Controls.Add(this.ckbwithCoupon);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.linkDel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.cmbSortBy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbSearchValue);
            this.Controls.Add(this.lblSearchValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetPDDItemView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "搜索采集链接";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
