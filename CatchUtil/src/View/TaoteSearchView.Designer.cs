namespace CatchUtil.View
{
    partial class TaoteSearchView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSearchValue = new System.Windows.Forms.Label();
            this.txbSearchValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSortBy = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.lblSort = new System.Windows.Forms.Label();
            this.cmbCat = new System.Windows.Forms.ComboBox();
            this.rdbPDD = new System.Windows.Forms.RadioButton();
            this.txtBox_price_start = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBox_price_end = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvOrderList = new CatchUtil.GridViewWithCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchValue
            // 
            this.lblSearchValue.AutoSize = true;
            this.lblSearchValue.Location = new System.Drawing.Point(14, 43);
            this.lblSearchValue.Name = "lblSearchValue";
            this.lblSearchValue.Size = new System.Drawing.Size(67, 14);
            this.lblSearchValue.TabIndex = 0;
            this.lblSearchValue.Text = "关键词查询";
            // 
            // txbSearchValue
            // 
            this.txbSearchValue.Font = new System.Drawing.Font("宋体", 8F);
            this.txbSearchValue.Location = new System.Drawing.Point(87, 41);
            this.txbSearchValue.Name = "txbSearchValue";
            this.txbSearchValue.Size = new System.Drawing.Size(166, 20);
            this.txbSearchValue.TabIndex = 1;
            this.txbSearchValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbSearchValue_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "排序方式";
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.Location = new System.Drawing.Point(90, 7);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.Size = new System.Drawing.Size(99, 20);
            this.cmbSortBy.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(288, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 14);
            this.label6.TabIndex = 48;
            this.label6.Text = "获取数量";
            // 
            // txbNum
            // 
            this.txbNum.Font = new System.Drawing.Font("宋体", 8F);
            this.txbNum.Location = new System.Drawing.Point(347, 41);
            this.txbNum.Name = "txbNum";
            this.txbNum.Size = new System.Drawing.Size(48, 20);
            this.txbNum.TabIndex = 49;
            this.txbNum.Text = "100";
            this.txbNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNum_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(399, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 14);
            this.label7.TabIndex = 50;
            this.label7.Text = "（最大500）";
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.Location = new System.Drawing.Point(14, 415);
            this.linkDel.Name = "linkDel";
            this.linkDel.Size = new System.Drawing.Size(55, 14);
            this.linkDel.TabIndex = 52;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "删除选中";
            this.linkDel.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(502, 603);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(421, 603);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 53;
            this.btnOk.Text = "确 定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(471, 41);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(93, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查    询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = true;
            this.lblSort.Location = new System.Drawing.Point(198, 10);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(55, 14);
            this.lblSort.TabIndex = 58;
            this.lblSort.Text = "商品分类";
            // 
            // cmbCat
            // 
            this.cmbCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat.FormattingEnabled = true;
            this.cmbCat.Location = new System.Drawing.Point(260, 8);
            this.cmbCat.Name = "cmbCat";
            this.cmbCat.Size = new System.Drawing.Size(125, 20);
            this.cmbCat.TabIndex = 59;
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
            // txtBox_price_start
            // 
            this.txtBox_price_start.Font = new System.Drawing.Font("宋体", 8F);
            this.txtBox_price_start.Location = new System.Drawing.Point(487, 8);
            this.txtBox_price_start.Name = "txtBox_price_start";
            this.txtBox_price_start.Size = new System.Drawing.Size(60, 20);
            this.txtBox_price_start.TabIndex = 49;
            this.txtBox_price_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBox_price_start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNum_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(426, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 14);
            this.label2.TabIndex = 48;
            this.label2.Text = "价格区间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(557, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 14);
            this.label3.TabIndex = 48;
            this.label3.Text = "至";
            // 
            // txtBox_price_end
            // 
            this.txtBox_price_end.Font = new System.Drawing.Font("宋体", 8F);
            this.txtBox_price_end.Location = new System.Drawing.Point(584, 9);
            this.txtBox_price_end.Name = "txtBox_price_end";
            this.txtBox_price_end.Size = new System.Drawing.Size(66, 20);
            this.txtBox_price_end.TabIndex = 49;
            this.txtBox_price_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBox_price_end.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNum_KeyPress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            this.dgvOrderList.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.DispalyTotalInfo = true;
            this.dgvOrderList.Location = new System.Drawing.Point(11, 70);
            this.dgvOrderList.Margin = new System.Windows.Forms.Padding(2);
            this.dgvOrderList.MinimumSize = new System.Drawing.Size(298, 122);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 50;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(963, 514);
            this.dgvOrderList.TabIndex = 43;
            this.dgvOrderList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellLeave);
            this.dgvOrderList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellMouseLeave);
            this.dgvOrderList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderList_CellMouseDown);
            this.dgvOrderList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellMouseEnter);
            this.dgvOrderList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvOrderList_DataError);
            this.dgvOrderList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellEnter);
            // 
            // TaoteSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(986, 641);
            this.Controls.Add(this.txbSearchValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSortBy);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBox_price_end);
            this.Controls.Add(this.txtBox_price_start);
            this.Controls.Add(this.txbNum);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.linkDel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.cmbCat);
            this.Controls.Add(this.rdbPDD);
            this.Controls.Add(this.lblSearchValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaoteSearchView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblSearchValue;
        private System.Windows.Forms.TextBox txbSearchValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSortBy;
        public GridViewWithCheckBox dgvOrderList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkDel;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.ComboBox cmbCat;
        private System.Windows.Forms.RadioButton rdbPDD;
        private System.Windows.Forms.TextBox txtBox_price_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBox_price_end;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
