namespace Shopee.ZhuliItem.View
{
    partial class GetSearchItemView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.txbSearchValue = new System.Windows.Forms.TextBox();
            this.lblSearchValue = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.dgvSnatchItemList = new Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flpLunbo = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkDeleteItem = new System.Windows.Forms.LinkLabel();
            this.lnkChoiceAll = new System.Windows.Forms.LinkLabel();
            this.txtPage = new DevExpress.XtraEditors.TextEdit();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSnatchItemList)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpLunbo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(290, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(93, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txbSearchValue
            // 
            this.txbSearchValue.Location = new System.Drawing.Point(82, 14);
            this.txbSearchValue.Name = "txbSearchValue";
            this.txbSearchValue.Size = new System.Drawing.Size(200, 21);
            this.txbSearchValue.TabIndex = 4;
            this.txbSearchValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbSearchValue_KeyDown);
            // 
            // lblSearchValue
            // 
            this.lblSearchValue.AutoSize = true;
            this.lblSearchValue.Location = new System.Drawing.Point(14, 18);
            this.lblSearchValue.Name = "lblSearchValue";
            this.lblSearchValue.Size = new System.Drawing.Size(67, 14);
            this.lblSearchValue.TabIndex = 3;
            this.lblSearchValue.Text = "输入关键字";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(914, 703);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(833, 703);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 35;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dgvSnatchItemList
            // 
            this.dgvSnatchItemList.AllowUserToAddRows = false;
            this.dgvSnatchItemList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSnatchItemList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSnatchItemList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSnatchItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSnatchItemList.CheckBoxColumnVisible = true;
            this.dgvSnatchItemList.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSnatchItemList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSnatchItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSnatchItemList.DispalyTotalInfo = true;
            this.dgvSnatchItemList.Location = new System.Drawing.Point(7, 553);
            this.dgvSnatchItemList.Name = "dgvSnatchItemList";
            this.dgvSnatchItemList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSnatchItemList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSnatchItemList.RowHeadersWidth = 65;
            this.dgvSnatchItemList.RowTemplate.Height = 18;
            this.dgvSnatchItemList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSnatchItemList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSnatchItemList.Size = new System.Drawing.Size(987, 138);
            this.dgvSnatchItemList.TabIndex = 34;
            this.dgvSnatchItemList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSnatchItemList_CellMouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.flpLunbo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 45);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(991, 466);
            this.flowLayoutPanel1.TabIndex = 37;
            // 
            // flpLunbo
            // 
            this.flpLunbo.AutoSize = true;
            this.flpLunbo.Controls.Add(this.flowLayoutPanel2);
            this.flpLunbo.Location = new System.Drawing.Point(3, 3);
            this.flpLunbo.Name = "flpLunbo";
            this.flpLunbo.Size = new System.Drawing.Size(6, 6);
            this.flpLunbo.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(0, 0);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label1.ForeColor = System.Drawing.Color.DarkViolet;
            this.label1.Location = new System.Drawing.Point(393, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "请点击图片添加商品链接";
            // 
            // lnkDeleteItem
            // 
            this.lnkDeleteItem.AutoSize = true;
            this.lnkDeleteItem.Location = new System.Drawing.Point(132, 527);
            this.lnkDeleteItem.Name = "lnkDeleteItem";
            this.lnkDeleteItem.Size = new System.Drawing.Size(79, 14);
            this.lnkDeleteItem.TabIndex = 38;
            this.lnkDeleteItem.TabStop = true;
            this.lnkDeleteItem.Text = "删除所选链接";
            this.lnkDeleteItem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeleteItem_LinkClicked);
            // 
            // lnkChoiceAll
            // 
            this.lnkChoiceAll.AutoSize = true;
            this.lnkChoiceAll.Location = new System.Drawing.Point(13, 527);
            this.lnkChoiceAll.Name = "lnkChoiceAll";
            this.lnkChoiceAll.Size = new System.Drawing.Size(103, 14);
            this.lnkChoiceAll.TabIndex = 38;
            this.lnkChoiceAll.TabStop = true;
            this.lnkChoiceAll.Text = "添加页面所有链接";
            this.lnkChoiceAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChoiceAll_LinkClicked);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPage.Location = new System.Drawing.Point(895, 523);
            this.txtPage.Name = "txtPage";
            this.txtPage.Properties.MaxLength = 255;
            this.txtPage.Size = new System.Drawing.Size(48, 21);
            this.txtPage.TabIndex = 77;
            this.txtPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPage_KeyPress);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.btnNext.Appearance.Options.UseForeColor = true;
            this.btnNext.Location = new System.Drawing.Point(841, 522);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(48, 23);
            this.btnNext.TabIndex = 76;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnturn
            // 
            this.btnturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnturn.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.btnturn.Appearance.Options.UseForeColor = true;
            this.btnturn.Location = new System.Drawing.Point(949, 522);
            this.btnturn.Name = "btnturn";
            this.btnturn.Size = new System.Drawing.Size(39, 23);
            this.btnturn.TabIndex = 75;
            this.btnturn.Text = "跳转";
            this.btnturn.Click += new System.EventHandler(this.btnturn_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.btnPrev.Appearance.Options.UseForeColor = true;
            this.btnPrev.Location = new System.Drawing.Point(787, 522);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(48, 23);
            this.btnPrev.TabIndex = 74;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPageMessage.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblPageMessage.Location = new System.Drawing.Point(418, 526);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(361, 19);
            this.lblPageMessage.TabIndex = 79;
            this.lblPageMessage.Text = "共0页0条商品信息,每页显示0条,当前第0页0条";
            this.lblPageMessage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // GetSearchItemView
            // 
            this.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1004, 741);
            this.Controls.Add(this.lblPageMessage);
            this.Controls.Add(this.lnkChoiceAll);
            this.Controls.Add(this.lnkDeleteItem);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnturn);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.dgvSnatchItemList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txbSearchValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSearchValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "GetSearchItemView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "精品货源";
            this.Load += new System.EventHandler(this.GetSearchItemView_Load);
            this.Shown += new System.EventHandler(this.GetSearchItemView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSnatchItemList)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpLunbo.ResumeLayout(false);
            this.flpLunbo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.TextBox txbSearchValue;
        private System.Windows.Forms.Label lblSearchValue;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox dgvSnatchItemList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flpLunbo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkDeleteItem;
        private System.Windows.Forms.LinkLabel lnkChoiceAll;
        private DevExpress.XtraEditors.TextEdit txtPage;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnturn;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private System.Windows.Forms.Label lblPageMessage;
    }
}
