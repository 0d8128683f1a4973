namespace Shopee.ZhuliItem.View
{
    partial class CopyTBShopView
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
            this.cmbShop = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbShopTo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddnewTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.btnAddShop = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditShop = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelShop = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSortFourth = new System.Windows.Forms.ComboBox();
            this.ckbSecondHand = new System.Windows.Forms.CheckBox();
            this.ckbIsFolt = new System.Windows.Forms.CheckBox();
            this.panelCountry = new System.Windows.Forms.Panel();
            this.txbGNC = new System.Windows.Forms.TextBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.panelis_pre_sale = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.btnRreshSort = new DevExpress.XtraEditors.SimpleButton();
            this.panelFabric = new System.Windows.Forms.Panel();
            this.cmbFabricContent = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbFabric = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbPic = new System.Windows.Forms.RadioButton();
            this.rdbCut = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new System.Windows.Forms.Label();
            this.txbTeamNum = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbMarket = new System.Windows.Forms.TextBox();
            this.cmbMarket = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbSingle = new System.Windows.Forms.TextBox();
            this.cmbSingle = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbTeam = new System.Windows.Forms.TextBox();
            this.cmbTeam = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbJKSP = new System.Windows.Forms.RadioButton();
            this.rdbPTSP = new System.Windows.Forms.RadioButton();
            this.ckbis_refundable = new System.Windows.Forms.CheckBox();
            this.ckbis_pre_sale = new System.Windows.Forms.CheckBox();
            this.rdb48H = new System.Windows.Forms.RadioButton();
            this.rdb24H = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSortThird = new System.Windows.Forms.ComboBox();
            this.cmbSortSecond = new System.Windows.Forms.ComboBox();
            this.cmbSortFirst = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnGetItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatchEditCat = new DevExpress.XtraEditors.SimpleButton();
            this.dgvItemList = new Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox();
            this.panelCountry.SuspendLayout();
            this.panelis_pre_sale.SuspendLayout();
            this.panelFabric.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemList)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbShop
            // 
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.Location = new System.Drawing.Point(75, 38);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(121, 20);
            this.cmbShop.TabIndex = 65;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 64;
            this.label5.Text = "从店铺";
            // 
            // cmbShopTo
            // 
            this.cmbShopTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopTo.FormattingEnabled = true;
            this.cmbShopTo.Location = new System.Drawing.Point(75, 73);
            this.cmbShopTo.Name = "cmbShopTo";
            this.cmbShopTo.Size = new System.Drawing.Size(121, 20);
            this.cmbShopTo.TabIndex = 67;
            this.cmbShopTo.SelectedIndexChanged += new System.EventHandler(this.cmbShopTo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 66;
            this.label1.Text = "复制到";
            // 
            // btnAddnewTemplate
            // 
            this.btnAddnewTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddnewTemplate.Location = new System.Drawing.Point(525, 71);
            this.btnAddnewTemplate.Name = "btnAddnewTemplate";
            this.btnAddnewTemplate.Size = new System.Drawing.Size(49, 23);
            this.btnAddnewTemplate.TabIndex = 73;
            this.btnAddnewTemplate.Text = "刷新";
            this.btnAddnewTemplate.Click += new System.EventHandler(this.btnAddnewTemplate_Click);
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(366, 73);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(145, 20);
            this.cmbTemplate.TabIndex = 72;
            // 
            // btnAddShop
            // 
            this.btnAddShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddShop.Location = new System.Drawing.Point(207, 37);
            this.btnAddShop.Name = "btnAddShop";
            this.btnAddShop.Size = new System.Drawing.Size(96, 23);
            this.btnAddShop.TabIndex = 70;
            this.btnAddShop.Text = "配置淘宝店铺";
            this.btnAddShop.Click += new System.EventHandler(this.btnAddShop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(697, 498);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 69;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(616, 498);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 68;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(19, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(264, 14);
            this.labelControl2.TabIndex = 76;
            this.labelControl2.Text = "注意：该功能只能复制自己已配置店铺的淘宝商品";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(307, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 77;
            this.label2.Text = "运费模板";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(207, 71);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(96, 23);
            this.simpleButton1.TabIndex = 81;
            this.simpleButton1.Text = "配置拼多多店铺";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnEditShop
            // 
            this.btnEditShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditShop.Location = new System.Drawing.Point(309, 37);
            this.btnEditShop.Name = "btnEditShop";
            this.btnEditShop.Size = new System.Drawing.Size(96, 23);
            this.btnEditShop.TabIndex = 82;
            this.btnEditShop.Text = "修改当前店铺";
            this.btnEditShop.Click += new System.EventHandler(this.btnEditShop_Click);
            // 
            // btnDelShop
            // 
            this.btnDelShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelShop.Location = new System.Drawing.Point(411, 37);
            this.btnDelShop.Name = "btnDelShop";
            this.btnDelShop.Size = new System.Drawing.Size(96, 23);
            this.btnDelShop.TabIndex = 83;
            this.btnDelShop.Text = "删除当前店铺";
            this.btnDelShop.Click += new System.EventHandler(this.btnDelShop_Click);
            // 
            // cmbSortFourth
            // 
            this.cmbSortFourth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFourth.FormattingEnabled = true;
            this.cmbSortFourth.Location = new System.Drawing.Point(480, 107);
            this.cmbSortFourth.Name = "cmbSortFourth";
            this.cmbSortFourth.Size = new System.Drawing.Size(122, 20);
            this.cmbSortFourth.TabIndex = 125;
            // 
            // ckbSecondHand
            // 
            this.ckbSecondHand.AutoSize = true;
            this.ckbSecondHand.Location = new System.Drawing.Point(366, 205);
            this.ckbSecondHand.Name = "ckbSecondHand";
            this.ckbSecondHand.Size = new System.Drawing.Size(72, 16);
            this.ckbSecondHand.TabIndex = 124;
            this.ckbSecondHand.Text = "是否二手";
            this.ckbSecondHand.UseVisualStyleBackColor = true;
            // 
            // ckbIsFolt
            // 
            this.ckbIsFolt.AutoSize = true;
            this.ckbIsFolt.Checked = true;
            this.ckbIsFolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbIsFolt.Location = new System.Drawing.Point(284, 205);
            this.ckbIsFolt.Name = "ckbIsFolt";
            this.ckbIsFolt.Size = new System.Drawing.Size(72, 16);
            this.ckbIsFolt.TabIndex = 123;
            this.ckbIsFolt.Text = "假一赔十";
            this.ckbIsFolt.UseVisualStyleBackColor = true;
            // 
            // panelCountry
            // 
            this.panelCountry.Controls.Add(this.txbGNC);
            this.panelCountry.Controls.Add(this.cmbCountry);
            this.panelCountry.Location = new System.Drawing.Point(480, 169);
            this.panelCountry.Name = "panelCountry";
            this.panelCountry.Size = new System.Drawing.Size(256, 24);
            this.panelCountry.TabIndex = 122;
            this.panelCountry.Visible = false;
            // 
            // txbGNC
            // 
            this.txbGNC.Enabled = false;
            this.txbGNC.Location = new System.Drawing.Point(131, 1);
            this.txbGNC.Name = "txbGNC";
            this.txbGNC.Size = new System.Drawing.Size(107, 21);
            this.txbGNC.TabIndex = 89;
            this.txbGNC.Text = "国内仓";
            // 
            // cmbCountry
            // 
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(3, 2);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(121, 20);
            this.cmbCountry.TabIndex = 66;
            // 
            // panelis_pre_sale
            // 
            this.panelis_pre_sale.Controls.Add(this.dateTimePicker1);
            this.panelis_pre_sale.Controls.Add(this.label29);
            this.panelis_pre_sale.Location = new System.Drawing.Point(535, 201);
            this.panelis_pre_sale.Name = "panelis_pre_sale";
            this.panelis_pre_sale.Size = new System.Drawing.Size(186, 25);
            this.panelis_pre_sale.TabIndex = 121;
            this.panelis_pre_sale.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(64, 2);
            this.dateTimePicker1.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker1.TabIndex = 83;
            this.dateTimePicker1.Value = new System.DateTime(2017, 6, 29, 0, 0, 0, 0);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(3, 5);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 39;
            this.label29.Text = "预售时间";
            // 
            // btnRreshSort
            // 
            this.btnRreshSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRreshSort.Location = new System.Drawing.Point(613, 106);
            this.btnRreshSort.Name = "btnRreshSort";
            this.btnRreshSort.Size = new System.Drawing.Size(80, 23);
            this.btnRreshSort.TabIndex = 120;
            this.btnRreshSort.Text = "刷新类目";
            // 
            // panelFabric
            // 
            this.panelFabric.Controls.Add(this.cmbFabricContent);
            this.panelFabric.Controls.Add(this.label24);
            this.panelFabric.Controls.Add(this.cmbFabric);
            this.panelFabric.Controls.Add(this.label23);
            this.panelFabric.Location = new System.Drawing.Point(462, 137);
            this.panelFabric.Name = "panelFabric";
            this.panelFabric.Size = new System.Drawing.Size(274, 24);
            this.panelFabric.TabIndex = 119;
            this.panelFabric.Visible = false;
            // 
            // cmbFabricContent
            // 
            this.cmbFabricContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFabricContent.FormattingEnabled = true;
            this.cmbFabricContent.Location = new System.Drawing.Point(204, 2);
            this.cmbFabricContent.Name = "cmbFabricContent";
            this.cmbFabricContent.Size = new System.Drawing.Size(65, 20);
            this.cmbFabricContent.TabIndex = 67;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(145, 5);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 66;
            this.label24.Text = "成分含量";
            // 
            // cmbFabric
            // 
            this.cmbFabric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFabric.FormattingEnabled = true;
            this.cmbFabric.Location = new System.Drawing.Point(62, 2);
            this.cmbFabric.Name = "cmbFabric";
            this.cmbFabric.Size = new System.Drawing.Size(65, 20);
            this.cmbFabric.TabIndex = 65;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 64;
            this.label23.Text = "服饰面料";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdbPic);
            this.panel3.Controls.Add(this.rdbCut);
            this.panel3.Location = new System.Drawing.Point(92, 138);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(264, 24);
            this.panel3.TabIndex = 118;
            // 
            // rdbPic
            // 
            this.rdbPic.AutoSize = true;
            this.rdbPic.Location = new System.Drawing.Point(175, 3);
            this.rdbPic.Name = "rdbPic";
            this.rdbPic.Size = new System.Drawing.Size(83, 16);
            this.rdbPic.TabIndex = 10;
            this.rdbPic.Text = "仅详情图片";
            this.rdbPic.UseVisualStyleBackColor = true;
            // 
            // rdbCut
            // 
            this.rdbCut.AutoSize = true;
            this.rdbCut.Checked = true;
            this.rdbCut.Location = new System.Drawing.Point(3, 3);
            this.rdbCut.Name = "rdbCut";
            this.rdbCut.Size = new System.Drawing.Size(149, 16);
            this.rdbCut.TabIndex = 8;
            this.rdbCut.TabStop = true;
            this.rdbCut.Text = "详情截图（文字+图片）";
            this.rdbCut.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 117;
            this.label11.Text = "详情图处理";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(610, 238);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(126, 14);
            this.labelControl1.TabIndex = 104;
            this.labelControl1.Text = "团购价<单买价<市场价";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(367, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 12);
            this.label10.TabIndex = 116;
            // 
            // txbTeamNum
            // 
            this.txbTeamNum.Location = new System.Drawing.Point(78, 203);
            this.txbTeamNum.Name = "txbTeamNum";
            this.txbTeamNum.Size = new System.Drawing.Size(67, 21);
            this.txbTeamNum.TabIndex = 106;
            this.txbTeamNum.Text = "2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 206);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 115;
            this.label9.Text = "团购人数";
            // 
            // txbMarket
            // 
            this.txbMarket.Location = new System.Drawing.Point(562, 235);
            this.txbMarket.Name = "txbMarket";
            this.txbMarket.Size = new System.Drawing.Size(42, 21);
            this.txbMarket.TabIndex = 112;
            this.txbMarket.Text = "10";
            // 
            // cmbMarket
            // 
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.FormattingEnabled = true;
            this.cmbMarket.Location = new System.Drawing.Point(520, 236);
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.Size = new System.Drawing.Size(36, 20);
            this.cmbMarket.TabIndex = 114;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(410, 239);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 113;
            this.label8.Text = "市场价格=团购价格";
            // 
            // txbSingle
            // 
            this.txbSingle.Location = new System.Drawing.Point(369, 235);
            this.txbSingle.Name = "txbSingle";
            this.txbSingle.Size = new System.Drawing.Size(35, 21);
            this.txbSingle.TabIndex = 109;
            this.txbSingle.Text = "1";
            // 
            // cmbSingle
            // 
            this.cmbSingle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingle.FormattingEnabled = true;
            this.cmbSingle.Location = new System.Drawing.Point(327, 236);
            this.cmbSingle.Name = "cmbSingle";
            this.cmbSingle.Size = new System.Drawing.Size(36, 20);
            this.cmbSingle.TabIndex = 111;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(217, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 110;
            this.label7.Text = "单买价格=团购价格";
            // 
            // txbTeam
            // 
            this.txbTeam.Location = new System.Drawing.Point(173, 235);
            this.txbTeam.Name = "txbTeam";
            this.txbTeam.Size = new System.Drawing.Size(38, 21);
            this.txbTeam.TabIndex = 105;
            this.txbTeam.Text = "0";
            // 
            // cmbTeam
            // 
            this.cmbTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeam.FormattingEnabled = true;
            this.cmbTeam.Location = new System.Drawing.Point(132, 236);
            this.cmbTeam.Name = "cmbTeam";
            this.cmbTeam.Size = new System.Drawing.Size(35, 20);
            this.cmbTeam.TabIndex = 108;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 239);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 12);
            this.label6.TabIndex = 107;
            this.label6.Text = "团购价格=抓取价格";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbJKSP);
            this.panel1.Controls.Add(this.rdbPTSP);
            this.panel1.Location = new System.Drawing.Point(322, 169);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 24);
            this.panel1.TabIndex = 103;
            // 
            // rdbJKSP
            // 
            this.rdbJKSP.AutoSize = true;
            this.rdbJKSP.Location = new System.Drawing.Point(73, 4);
            this.rdbJKSP.Name = "rdbJKSP";
            this.rdbJKSP.Size = new System.Drawing.Size(71, 16);
            this.rdbJKSP.TabIndex = 9;
            this.rdbJKSP.Text = "进口商品";
            this.rdbJKSP.UseVisualStyleBackColor = true;
            this.rdbJKSP.CheckedChanged += new System.EventHandler(this.rdbJKSP_CheckedChanged);
            // 
            // rdbPTSP
            // 
            this.rdbPTSP.AutoSize = true;
            this.rdbPTSP.Checked = true;
            this.rdbPTSP.Location = new System.Drawing.Point(1, 4);
            this.rdbPTSP.Name = "rdbPTSP";
            this.rdbPTSP.Size = new System.Drawing.Size(71, 16);
            this.rdbPTSP.TabIndex = 8;
            this.rdbPTSP.TabStop = true;
            this.rdbPTSP.Text = "普通商品";
            this.rdbPTSP.UseVisualStyleBackColor = true;
            this.rdbPTSP.CheckedChanged += new System.EventHandler(this.rdbPTSP_CheckedChanged);
            // 
            // ckbis_refundable
            // 
            this.ckbis_refundable.AutoSize = true;
            this.ckbis_refundable.Checked = true;
            this.ckbis_refundable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbis_refundable.Location = new System.Drawing.Point(173, 205);
            this.ckbis_refundable.Name = "ckbis_refundable";
            this.ckbis_refundable.Size = new System.Drawing.Size(102, 16);
            this.ckbis_refundable.TabIndex = 102;
            this.ckbis_refundable.Text = "7天无理由退货";
            this.ckbis_refundable.UseVisualStyleBackColor = true;
            // 
            // ckbis_pre_sale
            // 
            this.ckbis_pre_sale.AutoSize = true;
            this.ckbis_pre_sale.Location = new System.Drawing.Point(452, 205);
            this.ckbis_pre_sale.Name = "ckbis_pre_sale";
            this.ckbis_pre_sale.Size = new System.Drawing.Size(72, 16);
            this.ckbis_pre_sale.TabIndex = 101;
            this.ckbis_pre_sale.Text = "是否预售";
            this.ckbis_pre_sale.UseVisualStyleBackColor = true;
            // 
            // rdb48H
            // 
            this.rdb48H.AutoSize = true;
            this.rdb48H.Checked = true;
            this.rdb48H.Location = new System.Drawing.Point(164, 173);
            this.rdb48H.Name = "rdb48H";
            this.rdb48H.Size = new System.Drawing.Size(59, 16);
            this.rdb48H.TabIndex = 100;
            this.rdb48H.TabStop = true;
            this.rdb48H.Text = "48小时";
            this.rdb48H.UseVisualStyleBackColor = true;
            // 
            // rdb24H
            // 
            this.rdb24H.AutoSize = true;
            this.rdb24H.Location = new System.Drawing.Point(101, 173);
            this.rdb24H.Name = "rdb24H";
            this.rdb24H.Size = new System.Drawing.Size(59, 16);
            this.rdb24H.TabIndex = 99;
            this.rdb24H.Text = "24小时";
            this.rdb24H.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 98;
            this.label4.Text = "发货时间承诺";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 97;
            this.label3.Text = "商品类型";
            // 
            // cmbSortThird
            // 
            this.cmbSortThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortThird.FormattingEnabled = true;
            this.cmbSortThird.Location = new System.Drawing.Point(352, 107);
            this.cmbSortThird.Name = "cmbSortThird";
            this.cmbSortThird.Size = new System.Drawing.Size(122, 20);
            this.cmbSortThird.TabIndex = 96;
            this.cmbSortThird.SelectedIndexChanged += new System.EventHandler(this.cmbSortThird_SelectedIndexChanged);
            // 
            // cmbSortSecond
            // 
            this.cmbSortSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortSecond.FormattingEnabled = true;
            this.cmbSortSecond.Location = new System.Drawing.Point(224, 107);
            this.cmbSortSecond.Name = "cmbSortSecond";
            this.cmbSortSecond.Size = new System.Drawing.Size(122, 20);
            this.cmbSortSecond.TabIndex = 95;
            this.cmbSortSecond.SelectedIndexChanged += new System.EventHandler(this.cmbSortSecond_SelectedIndexChanged);
            // 
            // cmbSortFirst
            // 
            this.cmbSortFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFirst.FormattingEnabled = true;
            this.cmbSortFirst.Location = new System.Drawing.Point(96, 107);
            this.cmbSortFirst.Name = "cmbSortFirst";
            this.cmbSortFirst.Size = new System.Drawing.Size(122, 20);
            this.cmbSortFirst.TabIndex = 94;
            this.cmbSortFirst.SelectedIndexChanged += new System.EventHandler(this.cmbSortFirst_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 93;
            this.label12.Text = "默认商品类目";
            // 
            // btnGetItem
            // 
            this.btnGetItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetItem.Location = new System.Drawing.Point(19, 260);
            this.btnGetItem.Name = "btnGetItem";
            this.btnGetItem.Size = new System.Drawing.Size(96, 23);
            this.btnGetItem.TabIndex = 127;
            this.btnGetItem.Text = "获取商品";
            this.btnGetItem.Click += new System.EventHandler(this.btnGetItem_Click);
            // 
            // btnBatchEditCat
            // 
            this.btnBatchEditCat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchEditCat.Location = new System.Drawing.Point(669, 260);
            this.btnBatchEditCat.Name = "btnBatchEditCat";
            this.btnBatchEditCat.Size = new System.Drawing.Size(96, 23);
            this.btnBatchEditCat.TabIndex = 128;
            this.btnBatchEditCat.Text = "批量修改类目";
            this.btnBatchEditCat.Click += new System.EventHandler(this.btnBatchEditCat_Click);
            // 
            // dgvItemList
            // 
            this.dgvItemList.AllowUserToAddRows = false;
            this.dgvItemList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvItemList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvItemList.CheckBoxColumnVisible = true;
            this.dgvItemList.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItemList.DispalyTotalInfo = true;
            this.dgvItemList.Location = new System.Drawing.Point(19, 288);
            this.dgvItemList.Margin = new System.Windows.Forms.Padding(2);
            this.dgvItemList.MinimumSize = new System.Drawing.Size(298, 122);
            this.dgvItemList.Name = "dgvItemList";
            this.dgvItemList.ReadOnly = true;
            this.dgvItemList.RowHeadersWidth = 50;
            this.dgvItemList.RowTemplate.Height = 18;
            this.dgvItemList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItemList.Size = new System.Drawing.Size(753, 205);
            this.dgvItemList.TabIndex = 129;
            // 
            // CopyTBShopView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 538);
            this.Controls.Add(this.dgvItemList);
            this.Controls.Add(this.btnBatchEditCat);
            this.Controls.Add(this.btnGetItem);
            this.Controls.Add(this.cmbSortFourth);
            this.Controls.Add(this.ckbSecondHand);
            this.Controls.Add(this.ckbIsFolt);
            this.Controls.Add(this.panelCountry);
            this.Controls.Add(this.panelis_pre_sale);
            this.Controls.Add(this.btnRreshSort);
            this.Controls.Add(this.panelFabric);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbTeamNum);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txbMarket);
            this.Controls.Add(this.cmbMarket);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbSingle);
            this.Controls.Add(this.cmbSingle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbTeam);
            this.Controls.Add(this.cmbTeam);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ckbis_refundable);
            this.Controls.Add(this.ckbis_pre_sale);
            this.Controls.Add(this.rdb48H);
            this.Controls.Add(this.rdb24H);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSortThird);
            this.Controls.Add(this.cmbSortSecond);
            this.Controls.Add(this.cmbSortFirst);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnDelShop);
            this.Controls.Add(this.btnEditShop);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnAddnewTemplate);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.btnAddShop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbShopTo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyTBShopView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "店铺复制";
            this.panelCountry.ResumeLayout(false);
            this.panelCountry.PerformLayout();
            this.panelis_pre_sale.ResumeLayout(false);
            this.panelis_pre_sale.PerformLayout();
            this.panelFabric.ResumeLayout(false);
            this.panelFabric.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbShop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbShopTo;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnAddnewTemplate;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private DevExpress.XtraEditors.SimpleButton btnAddShop;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnEditShop;
        private DevExpress.XtraEditors.SimpleButton btnDelShop;
        private System.Windows.Forms.ComboBox cmbSortFourth;
        private System.Windows.Forms.CheckBox ckbSecondHand;
        private System.Windows.Forms.CheckBox ckbIsFolt;
        private System.Windows.Forms.Panel panelCountry;
        private System.Windows.Forms.TextBox txbGNC;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Panel panelis_pre_sale;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label29;
        private DevExpress.XtraEditors.SimpleButton btnRreshSort;
        private System.Windows.Forms.Panel panelFabric;
        private System.Windows.Forms.ComboBox cmbFabricContent;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbFabric;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rdbPic;
        private System.Windows.Forms.RadioButton rdbCut;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbTeamNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbMarket;
        private System.Windows.Forms.ComboBox cmbMarket;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbSingle;
        private System.Windows.Forms.ComboBox cmbSingle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbTeam;
        private System.Windows.Forms.ComboBox cmbTeam;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbJKSP;
        private System.Windows.Forms.RadioButton rdbPTSP;
        private System.Windows.Forms.CheckBox ckbis_refundable;
        private System.Windows.Forms.CheckBox ckbis_pre_sale;
        private System.Windows.Forms.RadioButton rdb48H;
        private System.Windows.Forms.RadioButton rdb24H;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSortThird;
        private System.Windows.Forms.ComboBox cmbSortSecond;
        private System.Windows.Forms.ComboBox cmbSortFirst;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.SimpleButton btnGetItem;
        private DevExpress.XtraEditors.SimpleButton btnBatchEditCat;
        public Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox dgvItemList;
    }
}
