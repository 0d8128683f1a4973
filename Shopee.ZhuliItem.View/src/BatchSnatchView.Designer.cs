namespace Shopee.ZhuliItem.View
{
    partial class BatchSnatchView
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
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtUrls = new System.Windows.Forms.TextBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkCalc = new System.Windows.Forms.LinkLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.panelTemplate = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.btnAddnewTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.ckbIsFolt = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txbHeight = new System.Windows.Forms.Label();
            this.txbGoodsNo = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txbPackageHeight = new System.Windows.Forms.TextBox();
            this.txbPackageWidth = new System.Windows.Forms.TextBox();
            this.txbPackageLength = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ckbWeithgCatchBy1688 = new System.Windows.Forms.CheckBox();
            this.ckbWeithgCatchByJD = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnMulitiShop = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoreShop = new DevExpress.XtraEditors.SimpleButton();
            this.rdBtnShopMore = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdb48H = new System.Windows.Forms.RadioButton();
            this.txtDays = new System.Windows.Forms.TextBox();
            this.rdb24H = new System.Windows.Forms.RadioButton();
            this.txtDaysTip = new System.Windows.Forms.Label();
            this.cmbSortFive = new System.Windows.Forms.ComboBox();
            this.rdBtnShopSingel = new System.Windows.Forms.RadioButton();
            this.rdBtnShopMulit = new System.Windows.Forms.RadioButton();
            this.lblTransTip = new System.Windows.Forms.Label();
            this.panelPostFee = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.txbPostFee = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckbis_refundable = new System.Windows.Forms.CheckBox();
            this.ckbSecondHand = new System.Windows.Forms.CheckBox();
            this.cmbSortFourth = new System.Windows.Forms.ComboBox();
            this.panelWeight = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txbWeight = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnRreshSort = new DevExpress.XtraEditors.SimpleButton();
            this.label10 = new System.Windows.Forms.Label();
            this.txbSingle = new System.Windows.Forms.TextBox();
            this.cmbSingle = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAddShop = new DevExpress.XtraEditors.SimpleButton();
            this.cmbShop = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSortThird = new System.Windows.Forms.ComboBox();
            this.cmbSortSecond = new System.Windows.Forms.ComboBox();
            this.cmbSortFirst = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTeam = new System.Windows.Forms.ComboBox();
            this.txbTeam = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbMarket = new System.Windows.Forms.TextBox();
            this.cmbMarket = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelJD = new System.Windows.Forms.Panel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txbJDNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCountry = new System.Windows.Forms.Panel();
            this.txbGNC = new System.Windows.Forms.TextBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.panelis_pre_sale = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.panelFabric = new System.Windows.Forms.Panel();
            this.cmbFabricContent = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbFabric = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbPic = new System.Windows.Forms.RadioButton();
            this.rdbCut = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txbTeamNum = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbJKSP = new System.Windows.Forms.RadioButton();
            this.rdbPTSP = new System.Windows.Forms.RadioButton();
            this.ckbis_pre_sale = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCatchSet = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetWeb = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnGetUrl = new DevExpress.XtraEditors.SimpleButton();
            this.ckbUseIE = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnLinkMark = new DevExpress.XtraEditors.SimpleButton();
            this.labPddTip = new DevExpress.XtraEditors.LabelControl();
            this.btnSetTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetSearch = new DevExpress.XtraEditors.SimpleButton();
            this.ckbMianZe = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            this.panelTemplate.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelPostFee.SuspendLayout();
            this.panelWeight.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelJD.SuspendLayout();
            this.panelCountry.SuspendLayout();
            this.panelis_pre_sale.SuspendLayout();
            this.panelFabric.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(10, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(0, 14);
            this.labelControl3.TabIndex = 26;
            // 
            // txtUrls
            // 
            this.txtUrls.Location = new System.Drawing.Point(10, 54);
            this.txtUrls.MaxLength = 100000000;
            this.txtUrls.Multiline = true;
            this.txtUrls.Name = "txtUrls";
            this.txtUrls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUrls.Size = new System.Drawing.Size(741, 172);
            this.txtUrls.TabIndex = 27;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(670, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(587, 452);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkCalc);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.panelTemplate);
            this.groupBox1.Controls.Add(this.ckbIsFolt);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.txbHeight);
            this.groupBox1.Controls.Add(this.txbGoodsNo);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txbPackageHeight);
            this.groupBox1.Controls.Add(this.txbPackageWidth);
            this.groupBox1.Controls.Add(this.txbPackageLength);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.ckbWeithgCatchBy1688);
            this.groupBox1.Controls.Add(this.ckbWeithgCatchByJD);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.btnMulitiShop);
            this.groupBox1.Controls.Add(this.btnMoreShop);
            this.groupBox1.Controls.Add(this.rdBtnShopMore);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.cmbSortFive);
            this.groupBox1.Controls.Add(this.rdBtnShopSingel);
            this.groupBox1.Controls.Add(this.rdBtnShopMulit);
            this.groupBox1.Controls.Add(this.lblTransTip);
            this.groupBox1.Controls.Add(this.panelPostFee);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ckbis_refundable);
            this.groupBox1.Controls.Add(this.ckbSecondHand);
            this.groupBox1.Controls.Add(this.cmbSortFourth);
            this.groupBox1.Controls.Add(this.panelWeight);
            this.groupBox1.Controls.Add(this.btnRreshSort);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txbSingle);
            this.groupBox1.Controls.Add(this.cmbSingle);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnAddShop);
            this.groupBox1.Controls.Add(this.cmbShop);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbSortThird);
            this.groupBox1.Controls.Add(this.cmbSortSecond);
            this.groupBox1.Controls.Add(this.cmbSortFirst);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 210);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商品关键信息设置";
            // 
            // linkCalc
            // 
            this.linkCalc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkCalc.AutoSize = true;
            this.linkCalc.Location = new System.Drawing.Point(446, 186);
            this.linkCalc.Name = "linkCalc";
            this.linkCalc.Size = new System.Drawing.Size(79, 14);
            this.linkCalc.TabIndex = 129;
            this.linkCalc.TabStop = true;
            this.linkCalc.Text = "计价规则查看";
            this.linkCalc.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkCalc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCalc_LinkClicked);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 186);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(430, 14);
            this.label22.TabIndex = 128;
            this.label22.Text = "店铺商品价格 = 全球商品价格 * 市场汇率 * 全球商品调价比例 + 跨境物流成本";
            // 
            // panelTemplate
            // 
            this.panelTemplate.Controls.Add(this.label12);
            this.panelTemplate.Controls.Add(this.cmbTemplate);
            this.panelTemplate.Controls.Add(this.btnAddnewTemplate);
            this.panelTemplate.Location = new System.Drawing.Point(4, 60);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new System.Drawing.Size(280, 30);
            this.panelTemplate.TabIndex = 113;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 14);
            this.label12.TabIndex = 84;
            this.label12.Text = "运费模板";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.DropDownWidth = 188;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(63, 4);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(110, 20);
            this.cmbTemplate.TabIndex = 44;
            this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
            // 
            // btnAddnewTemplate
            // 
            this.btnAddnewTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddnewTemplate.Location = new System.Drawing.Point(179, 4);
            this.btnAddnewTemplate.Name = "btnAddnewTemplate";
            this.btnAddnewTemplate.Size = new System.Drawing.Size(90, 23);
            this.btnAddnewTemplate.TabIndex = 45;
            this.btnAddnewTemplate.Text = "刷新运费模板";
            this.btnAddnewTemplate.Click += new System.EventHandler(this.btnAddnewTemplate_Click);
            // 
            // ckbIsFolt
            // 
            this.ckbIsFolt.AutoSize = true;
            this.ckbIsFolt.Checked = true;
            this.ckbIsFolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbIsFolt.Location = new System.Drawing.Point(318, 0);
            this.ckbIsFolt.Name = "ckbIsFolt";
            this.ckbIsFolt.Size = new System.Drawing.Size(122, 18);
            this.ckbIsFolt.TabIndex = 89;
            this.ckbIsFolt.Text = "选择所有运费模板";
            this.ckbIsFolt.UseVisualStyleBackColor = true;
            this.ckbIsFolt.Visible = false;
            this.ckbIsFolt.CheckedChanged += new System.EventHandler(this.ckbIsFolt_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(332, 66);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 14);
            this.label21.TabIndex = 94;
            this.label21.Text = "自动生成货号";
            // 
            // txbHeight
            // 
            this.txbHeight.AutoSize = true;
            this.txbHeight.Location = new System.Drawing.Point(670, 161);
            this.txbHeight.Name = "txbHeight";
            this.txbHeight.Size = new System.Drawing.Size(19, 14);
            this.txbHeight.TabIndex = 109;
            this.txbHeight.Text = "高";
            // 
            // txbGoodsNo
            // 
            this.txbGoodsNo.Location = new System.Drawing.Point(412, 63);
            this.txbGoodsNo.Name = "txbGoodsNo";
            this.txbGoodsNo.Size = new System.Drawing.Size(110, 21);
            this.txbGoodsNo.TabIndex = 93;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(617, 161);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 14);
            this.label20.TabIndex = 110;
            this.label20.Text = "长";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(486, 161);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 14);
            this.label19.TabIndex = 111;
            this.label19.Text = "包裹尺寸(cm) 宽";
            // 
            // txbPackageHeight
            // 
            this.txbPackageHeight.Location = new System.Drawing.Point(690, 158);
            this.txbPackageHeight.Name = "txbPackageHeight";
            this.txbPackageHeight.Size = new System.Drawing.Size(31, 21);
            this.txbPackageHeight.TabIndex = 108;
            this.txbPackageHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // txbPackageWidth
            // 
            this.txbPackageWidth.Location = new System.Drawing.Point(583, 158);
            this.txbPackageWidth.Name = "txbPackageWidth";
            this.txbPackageWidth.Size = new System.Drawing.Size(31, 21);
            this.txbPackageWidth.TabIndex = 106;
            this.txbPackageWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // txbPackageLength
            // 
            this.txbPackageLength.Location = new System.Drawing.Point(637, 158);
            this.txbPackageLength.Name = "txbPackageLength";
            this.txbPackageLength.Size = new System.Drawing.Size(31, 21);
            this.txbPackageLength.TabIndex = 107;
            this.txbPackageLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.DarkViolet;
            this.label18.Location = new System.Drawing.Point(551, 163);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 14);
            this.label18.TabIndex = 112;
            this.label18.Text = " ";
            // 
            // ckbWeithgCatchBy1688
            // 
            this.ckbWeithgCatchBy1688.AutoSize = true;
            this.ckbWeithgCatchBy1688.Location = new System.Drawing.Point(638, 133);
            this.ckbWeithgCatchBy1688.Name = "ckbWeithgCatchBy1688";
            this.ckbWeithgCatchBy1688.Size = new System.Drawing.Size(98, 18);
            this.ckbWeithgCatchBy1688.TabIndex = 93;
            this.ckbWeithgCatchBy1688.Text = "自动抓取重量";
            this.ckbWeithgCatchBy1688.UseVisualStyleBackColor = true;
            this.ckbWeithgCatchBy1688.Visible = false;
            this.ckbWeithgCatchBy1688.CheckedChanged += new System.EventHandler(this.ckbWeithgCatchBy1688_CheckedChanged);
            // 
            // ckbWeithgCatchByJD
            // 
            this.ckbWeithgCatchByJD.AutoSize = true;
            this.ckbWeithgCatchByJD.Location = new System.Drawing.Point(542, 132);
            this.ckbWeithgCatchByJD.Name = "ckbWeithgCatchByJD";
            this.ckbWeithgCatchByJD.Size = new System.Drawing.Size(98, 18);
            this.ckbWeithgCatchByJD.TabIndex = 94;
            this.ckbWeithgCatchByJD.Text = "自动抓取重量";
            this.ckbWeithgCatchByJD.UseVisualStyleBackColor = true;
            this.ckbWeithgCatchByJD.Visible = false;
            this.ckbWeithgCatchByJD.CheckedChanged += new System.EventHandler(this.ckbWeithgCatchByJD_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(226, 160);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(15, 14);
            this.label17.TabIndex = 49;
            this.label17.Text = "+";
            // 
            // btnMulitiShop
            // 
            this.btnMulitiShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMulitiShop.Location = new System.Drawing.Point(650, 63);
            this.btnMulitiShop.Name = "btnMulitiShop";
            this.btnMulitiShop.Size = new System.Drawing.Size(72, 23);
            this.btnMulitiShop.TabIndex = 101;
            this.btnMulitiShop.Text = "选择店铺";
            this.btnMulitiShop.Click += new System.EventHandler(this.btnMulitiShop_Click);
            // 
            // btnMoreShop
            // 
            this.btnMoreShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoreShop.Location = new System.Drawing.Point(650, 30);
            this.btnMoreShop.Name = "btnMoreShop";
            this.btnMoreShop.Size = new System.Drawing.Size(72, 23);
            this.btnMoreShop.TabIndex = 104;
            this.btnMoreShop.Text = "选择店铺";
            this.btnMoreShop.Click += new System.EventHandler(this.btnMoreShop_Click);
            // 
            // rdBtnShopMore
            // 
            this.rdBtnShopMore.AutoSize = true;
            this.rdBtnShopMore.Location = new System.Drawing.Point(530, 31);
            this.rdBtnShopMore.Name = "rdBtnShopMore";
            this.rdBtnShopMore.Size = new System.Drawing.Size(121, 18);
            this.rdBtnShopMore.TabIndex = 105;
            this.rdBtnShopMore.Text = "获取商品至多店铺";
            this.rdBtnShopMore.UseVisualStyleBackColor = true;
            this.rdBtnShopMore.CheckedChanged += new System.EventHandler(this.rdBtnShopMore_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rdb48H);
            this.panel7.Controls.Add(this.txtDays);
            this.panel7.Controls.Add(this.rdb24H);
            this.panel7.Controls.Add(this.txtDaysTip);
            this.panel7.Location = new System.Drawing.Point(63, 125);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(210, 30);
            this.panel7.TabIndex = 92;
            // 
            // rdb48H
            // 
            this.rdb48H.AutoSize = true;
            this.rdb48H.Checked = true;
            this.rdb48H.Location = new System.Drawing.Point(6, 5);
            this.rdb48H.Name = "rdb48H";
            this.rdb48H.Size = new System.Drawing.Size(49, 18);
            this.rdb48H.TabIndex = 8;
            this.rdb48H.TabStop = true;
            this.rdb48H.Text = "默认";
            this.rdb48H.UseVisualStyleBackColor = true;
            this.rdb48H.CheckedChanged += new System.EventHandler(this.rdb48H_CheckedChanged);
            // 
            // txtDays
            // 
            this.txtDays.Location = new System.Drawing.Point(116, 5);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(26, 21);
            this.txtDays.TabIndex = 99;
            this.txtDays.Visible = false;
            this.txtDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDays_KeyPress);
            // 
            // rdb24H
            // 
            this.rdb24H.AutoSize = true;
            this.rdb24H.Location = new System.Drawing.Point(63, 5);
            this.rdb24H.Name = "rdb24H";
            this.rdb24H.Size = new System.Drawing.Size(49, 18);
            this.rdb24H.TabIndex = 7;
            this.rdb24H.Text = "预售";
            this.rdb24H.UseVisualStyleBackColor = true;
            this.rdb24H.CheckedChanged += new System.EventHandler(this.rdb24H_CheckedChanged);
            // 
            // txtDaysTip
            // 
            this.txtDaysTip.AutoSize = true;
            this.txtDaysTip.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtDaysTip.Location = new System.Drawing.Point(146, 8);
            this.txtDaysTip.Name = "txtDaysTip";
            this.txtDaysTip.Size = new System.Drawing.Size(54, 14);
            this.txtDaysTip.TabIndex = 92;
            this.txtDaysTip.Text = "(7-30天)";
            this.txtDaysTip.Visible = false;
            // 
            // cmbSortFive
            // 
            this.cmbSortFive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFive.DropDownWidth = 225;
            this.cmbSortFive.FormattingEnabled = true;
            this.cmbSortFive.Location = new System.Drawing.Point(528, 96);
            this.cmbSortFive.Name = "cmbSortFive";
            this.cmbSortFive.Size = new System.Drawing.Size(118, 20);
            this.cmbSortFive.TabIndex = 93;
            // 
            // rdBtnShopSingel
            // 
            this.rdBtnShopSingel.AutoSize = true;
            this.rdBtnShopSingel.Checked = true;
            this.rdBtnShopSingel.Location = new System.Drawing.Point(407, 31);
            this.rdBtnShopSingel.Name = "rdBtnShopSingel";
            this.rdBtnShopSingel.Size = new System.Drawing.Size(121, 18);
            this.rdBtnShopSingel.TabIndex = 103;
            this.rdBtnShopSingel.TabStop = true;
            this.rdBtnShopSingel.Text = "单个店铺获取商品";
            this.rdBtnShopSingel.UseVisualStyleBackColor = true;
            this.rdBtnShopSingel.CheckedChanged += new System.EventHandler(this.rdBtnShopSingel_CheckedChanged);
            // 
            // rdBtnShopMulit
            // 
            this.rdBtnShopMulit.AutoSize = true;
            this.rdBtnShopMulit.Location = new System.Drawing.Point(530, 64);
            this.rdBtnShopMulit.Name = "rdBtnShopMulit";
            this.rdBtnShopMulit.Size = new System.Drawing.Size(121, 18);
            this.rdBtnShopMulit.TabIndex = 102;
            this.rdBtnShopMulit.Text = "平均分配至多店铺";
            this.rdBtnShopMulit.UseVisualStyleBackColor = true;
            this.rdBtnShopMulit.CheckedChanged += new System.EventHandler(this.rdBtnShopMulti_CheckedChanged);
            // 
            // lblTransTip
            // 
            this.lblTransTip.AutoSize = true;
            this.lblTransTip.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblTransTip.Location = new System.Drawing.Point(640, 66);
            this.lblTransTip.Name = "lblTransTip";
            this.lblTransTip.Size = new System.Drawing.Size(11, 14);
            this.lblTransTip.TabIndex = 100;
            this.lblTransTip.Text = " ";
            // 
            // panelPostFee
            // 
            this.panelPostFee.Controls.Add(this.label16);
            this.panelPostFee.Controls.Add(this.txbPostFee);
            this.panelPostFee.Location = new System.Drawing.Point(251, 156);
            this.panelPostFee.Name = "panelPostFee";
            this.panelPostFee.Size = new System.Drawing.Size(129, 23);
            this.panelPostFee.TabIndex = 98;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 14);
            this.label16.TabIndex = 49;
            this.label16.Text = "基础加价(元)";
            // 
            // txbPostFee
            // 
            this.txbPostFee.Location = new System.Drawing.Point(83, 1);
            this.txbPostFee.Name = "txbPostFee";
            this.txbPostFee.Size = new System.Drawing.Size(35, 21);
            this.txbPostFee.TabIndex = 48;
            this.txbPostFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "发货时间";
            // 
            // ckbis_refundable
            // 
            this.ckbis_refundable.AutoSize = true;
            this.ckbis_refundable.Location = new System.Drawing.Point(386, 160);
            this.ckbis_refundable.Name = "ckbis_refundable";
            this.ckbis_refundable.Size = new System.Drawing.Size(98, 18);
            this.ckbis_refundable.TabIndex = 10;
            this.ckbis_refundable.Text = "商家负担运费";
            this.ckbis_refundable.UseVisualStyleBackColor = true;
            // 
            // ckbSecondHand
            // 
            this.ckbSecondHand.AutoSize = true;
            this.ckbSecondHand.Location = new System.Drawing.Point(287, 132);
            this.ckbSecondHand.Name = "ckbSecondHand";
            this.ckbSecondHand.Size = new System.Drawing.Size(74, 18);
            this.ckbSecondHand.TabIndex = 90;
            this.ckbSecondHand.Text = "是否二手";
            this.ckbSecondHand.UseVisualStyleBackColor = true;
            // 
            // cmbSortFourth
            // 
            this.cmbSortFourth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFourth.DropDownWidth = 225;
            this.cmbSortFourth.FormattingEnabled = true;
            this.cmbSortFourth.Location = new System.Drawing.Point(412, 96);
            this.cmbSortFourth.Name = "cmbSortFourth";
            this.cmbSortFourth.Size = new System.Drawing.Size(110, 20);
            this.cmbSortFourth.TabIndex = 92;
            this.cmbSortFourth.SelectedIndexChanged += new System.EventHandler(this.cmbSortFourth_SelectedIndexChanged);
            // 
            // panelWeight
            // 
            this.panelWeight.Controls.Add(this.label15);
            this.panelWeight.Controls.Add(this.txbWeight);
            this.panelWeight.Controls.Add(this.label14);
            this.panelWeight.Location = new System.Drawing.Point(362, 128);
            this.panelWeight.Name = "panelWeight";
            this.panelWeight.Size = new System.Drawing.Size(178, 25);
            this.panelWeight.TabIndex = 62;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(153, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 14);
            this.label15.TabIndex = 41;
            this.label15.Text = "kg";
            // 
            // txbWeight
            // 
            this.txbWeight.Location = new System.Drawing.Point(113, 2);
            this.txbWeight.Name = "txbWeight";
            this.txbWeight.Size = new System.Drawing.Size(38, 21);
            this.txbWeight.TabIndex = 40;
            this.txbWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 14);
            this.label14.TabIndex = 39;
            this.label14.Text = "物流重量(含包装)";
            // 
            // btnRreshSort
            // 
            this.btnRreshSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRreshSort.Location = new System.Drawing.Point(650, 96);
            this.btnRreshSort.Name = "btnRreshSort";
            this.btnRreshSort.Size = new System.Drawing.Size(72, 23);
            this.btnRreshSort.TabIndex = 82;
            this.btnRreshSort.Text = "刷新类目";
            this.btnRreshSort.Click += new System.EventHandler(this.btnRreshSort_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(359, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 14);
            this.label10.TabIndex = 53;
            // 
            // txbSingle
            // 
            this.txbSingle.Location = new System.Drawing.Point(200, 157);
            this.txbSingle.Name = "txbSingle";
            this.txbSingle.Size = new System.Drawing.Size(35, 21);
            this.txbSingle.TabIndex = 44;
            this.txbSingle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDigit_KeyPress);
            // 
            // cmbSingle
            // 
            this.cmbSingle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingle.FormattingEnabled = true;
            this.cmbSingle.Location = new System.Drawing.Point(158, 158);
            this.cmbSingle.Name = "cmbSingle";
            this.cmbSingle.Size = new System.Drawing.Size(36, 20);
            this.cmbSingle.TabIndex = 46;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 14);
            this.label7.TabIndex = 45;
            this.label7.Text = "全球商品价格=源商品价格";
            // 
            // btnAddShop
            // 
            this.btnAddShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddShop.Location = new System.Drawing.Point(296, 30);
            this.btnAddShop.Name = "btnAddShop";
            this.btnAddShop.Size = new System.Drawing.Size(72, 23);
            this.btnAddShop.TabIndex = 41;
            this.btnAddShop.Text = "配置店铺";
            this.btnAddShop.Click += new System.EventHandler(this.btnAddShop_Click);
            // 
            // cmbShop
            // 
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.DropDownWidth = 300;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.Location = new System.Drawing.Point(67, 31);
            this.cmbShop.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(225, 20);
            this.cmbShop.TabIndex = 39;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 14);
            this.label5.TabIndex = 38;
            this.label5.Text = "选择店铺";
            // 
            // cmbSortThird
            // 
            this.cmbSortThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortThird.DropDownWidth = 225;
            this.cmbSortThird.FormattingEnabled = true;
            this.cmbSortThird.Location = new System.Drawing.Point(297, 96);
            this.cmbSortThird.Name = "cmbSortThird";
            this.cmbSortThird.Size = new System.Drawing.Size(110, 20);
            this.cmbSortThird.TabIndex = 3;
            this.cmbSortThird.SelectedIndexChanged += new System.EventHandler(this.cmbSortThird_SelectedIndexChanged);
            // 
            // cmbSortSecond
            // 
            this.cmbSortSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortSecond.DropDownWidth = 225;
            this.cmbSortSecond.FormattingEnabled = true;
            this.cmbSortSecond.Location = new System.Drawing.Point(182, 96);
            this.cmbSortSecond.Name = "cmbSortSecond";
            this.cmbSortSecond.Size = new System.Drawing.Size(110, 20);
            this.cmbSortSecond.TabIndex = 2;
            this.cmbSortSecond.SelectedIndexChanged += new System.EventHandler(this.cmbSortSecond_SelectedIndexChanged);
            // 
            // cmbSortFirst
            // 
            this.cmbSortFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFirst.DropDownWidth = 225;
            this.cmbSortFirst.FormattingEnabled = true;
            this.cmbSortFirst.Location = new System.Drawing.Point(67, 96);
            this.cmbSortFirst.Name = "cmbSortFirst";
            this.cmbSortFirst.Size = new System.Drawing.Size(110, 20);
            this.cmbSortFirst.TabIndex = 1;
            this.cmbSortFirst.SelectedIndexChanged += new System.EventHandler(this.cmbSortFirst_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "商品分类";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.cmbTeam);
            this.panel6.Location = new System.Drawing.Point(90, 23);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 29);
            this.panel6.TabIndex = 93;
            this.panel6.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 14);
            this.label6.TabIndex = 42;
            this.label6.Text = "团购价格=抓取价格";
            // 
            // cmbTeam
            // 
            this.cmbTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeam.FormattingEnabled = true;
            this.cmbTeam.Location = new System.Drawing.Point(118, 3);
            this.cmbTeam.Name = "cmbTeam";
            this.cmbTeam.Size = new System.Drawing.Size(35, 20);
            this.cmbTeam.TabIndex = 43;
            // 
            // txbTeam
            // 
            this.txbTeam.Location = new System.Drawing.Point(379, 458);
            this.txbTeam.Name = "txbTeam";
            this.txbTeam.Size = new System.Drawing.Size(42, 21);
            this.txbTeam.TabIndex = 41;
            this.txbTeam.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label13.Location = new System.Drawing.Point(471, 461);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 14);
            this.label13.TabIndex = 92;
            this.label13.Text = "(0.01-5.0之间)";
            this.label13.Visible = false;
            // 
            // txbMarket
            // 
            this.txbMarket.Location = new System.Drawing.Point(372, 481);
            this.txbMarket.Name = "txbMarket";
            this.txbMarket.Size = new System.Drawing.Size(42, 21);
            this.txbMarket.TabIndex = 47;
            this.txbMarket.Visible = false;
            // 
            // cmbMarket
            // 
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.FormattingEnabled = true;
            this.cmbMarket.Location = new System.Drawing.Point(330, 482);
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.Size = new System.Drawing.Size(36, 20);
            this.cmbMarket.TabIndex = 49;
            this.cmbMarket.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(224, 487);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 14);
            this.label8.TabIndex = 48;
            this.label8.Text = "市场价格=抓取价格";
            this.label8.Visible = false;
            // 
            // panelJD
            // 
            this.panelJD.Controls.Add(this.labelControl6);
            this.panelJD.Controls.Add(this.txbJDNum);
            this.panelJD.Controls.Add(this.label1);
            this.panelJD.Location = new System.Drawing.Point(462, 232);
            this.panelJD.Name = "panelJD";
            this.panelJD.Size = new System.Drawing.Size(292, 25);
            this.panelJD.TabIndex = 91;
            this.panelJD.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(141, 5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(0, 14);
            this.labelControl6.TabIndex = 80;
            // 
            // txbJDNum
            // 
            this.txbJDNum.Location = new System.Drawing.Point(97, 2);
            this.txbJDNum.Name = "txbJDNum";
            this.txbJDNum.Size = new System.Drawing.Size(38, 21);
            this.txbJDNum.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "商品库存设置为:";
            // 
            // panelCountry
            // 
            this.panelCountry.Controls.Add(this.txbGNC);
            this.panelCountry.Controls.Add(this.cmbCountry);
            this.panelCountry.Location = new System.Drawing.Point(467, 0);
            this.panelCountry.Name = "panelCountry";
            this.panelCountry.Size = new System.Drawing.Size(245, 24);
            this.panelCountry.TabIndex = 88;
            this.panelCountry.Visible = false;
            // 
            // txbGNC
            // 
            this.txbGNC.Enabled = false;
            this.txbGNC.Location = new System.Drawing.Point(131, 1);
            this.txbGNC.Name = "txbGNC";
            this.txbGNC.Size = new System.Drawing.Size(107, 21);
            this.txbGNC.TabIndex = 89;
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
            this.panelis_pre_sale.Location = new System.Drawing.Point(521, 1);
            this.panelis_pre_sale.Name = "panelis_pre_sale";
            this.panelis_pre_sale.Size = new System.Drawing.Size(186, 25);
            this.panelis_pre_sale.TabIndex = 87;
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
            this.label29.Size = new System.Drawing.Size(55, 14);
            this.label29.TabIndex = 39;
            this.label29.Text = "预售时间";
            // 
            // panelFabric
            // 
            this.panelFabric.Controls.Add(this.cmbFabricContent);
            this.panelFabric.Controls.Add(this.label24);
            this.panelFabric.Controls.Add(this.cmbFabric);
            this.panelFabric.Controls.Add(this.label23);
            this.panelFabric.Location = new System.Drawing.Point(422, 478);
            this.panelFabric.Name = "panelFabric";
            this.panelFabric.Size = new System.Drawing.Size(274, 24);
            this.panelFabric.TabIndex = 78;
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
            this.label24.Size = new System.Drawing.Size(55, 14);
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
            this.label23.Size = new System.Drawing.Size(55, 14);
            this.label23.TabIndex = 64;
            this.label23.Text = "服饰面料";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdbPic);
            this.panel3.Controls.Add(this.rdbCut);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Location = new System.Drawing.Point(79, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(277, 24);
            this.panel3.TabIndex = 55;
            // 
            // rdbPic
            // 
            this.rdbPic.AutoSize = true;
            this.rdbPic.Checked = true;
            this.rdbPic.Location = new System.Drawing.Point(165, 3);
            this.rdbPic.Name = "rdbPic";
            this.rdbPic.Size = new System.Drawing.Size(85, 18);
            this.rdbPic.TabIndex = 10;
            this.rdbPic.TabStop = true;
            this.rdbPic.Text = "仅详情图片";
            this.rdbPic.UseVisualStyleBackColor = true;
            this.rdbPic.CheckedChanged += new System.EventHandler(this.rdbPic_CheckedChanged);
            // 
            // rdbCut
            // 
            this.rdbCut.AutoSize = true;
            this.rdbCut.Location = new System.Drawing.Point(3, 3);
            this.rdbCut.Name = "rdbCut";
            this.rdbCut.Size = new System.Drawing.Size(153, 18);
            this.rdbCut.TabIndex = 8;
            this.rdbCut.Text = "详情截图（文字+图片）";
            this.rdbCut.UseVisualStyleBackColor = true;
            this.rdbCut.CheckedChanged += new System.EventHandler(this.rdbCut_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 54;
            this.label11.Text = "详情图处理";
            // 
            // txbTeamNum
            // 
            this.txbTeamNum.Location = new System.Drawing.Point(65, 5);
            this.txbTeamNum.Name = "txbTeamNum";
            this.txbTeamNum.Size = new System.Drawing.Size(67, 21);
            this.txbTeamNum.TabIndex = 42;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 14);
            this.label9.TabIndex = 50;
            this.label9.Text = "团购人数";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbJKSP);
            this.panel1.Controls.Add(this.rdbPTSP);
            this.panel1.Location = new System.Drawing.Point(309, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 24);
            this.panel1.TabIndex = 37;
            // 
            // rdbJKSP
            // 
            this.rdbJKSP.AutoSize = true;
            this.rdbJKSP.Location = new System.Drawing.Point(74, 6);
            this.rdbJKSP.Name = "rdbJKSP";
            this.rdbJKSP.Size = new System.Drawing.Size(73, 18);
            this.rdbJKSP.TabIndex = 9;
            this.rdbJKSP.Text = "进口商品";
            this.rdbJKSP.UseVisualStyleBackColor = true;
            this.rdbJKSP.CheckedChanged += new System.EventHandler(this.rdbJKSP_CheckedChanged);
            // 
            // rdbPTSP
            // 
            this.rdbPTSP.AutoSize = true;
            this.rdbPTSP.Checked = true;
            this.rdbPTSP.Location = new System.Drawing.Point(2, 6);
            this.rdbPTSP.Name = "rdbPTSP";
            this.rdbPTSP.Size = new System.Drawing.Size(73, 18);
            this.rdbPTSP.TabIndex = 8;
            this.rdbPTSP.TabStop = true;
            this.rdbPTSP.Text = "普通商品";
            this.rdbPTSP.UseVisualStyleBackColor = true;
            this.rdbPTSP.CheckedChanged += new System.EventHandler(this.rdbPTSP_CheckedChanged);
            // 
            // ckbis_pre_sale
            // 
            this.ckbis_pre_sale.AutoSize = true;
            this.ckbis_pre_sale.Location = new System.Drawing.Point(439, 7);
            this.ckbis_pre_sale.Name = "ckbis_pre_sale";
            this.ckbis_pre_sale.Size = new System.Drawing.Size(74, 18);
            this.ckbis_pre_sale.TabIndex = 9;
            this.ckbis_pre_sale.Text = "是否预售";
            this.ckbis_pre_sale.UseVisualStyleBackColor = true;
            this.ckbis_pre_sale.CheckedChanged += new System.EventHandler(this.ckbis_pre_sale_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "商品类型";
            // 
            // btnCatchSet
            // 
            this.btnCatchSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCatchSet.Location = new System.Drawing.Point(662, 3);
            this.btnCatchSet.Name = "btnCatchSet";
            this.btnCatchSet.Size = new System.Drawing.Size(88, 23);
            this.btnCatchSet.TabIndex = 60;
            this.btnCatchSet.Text = "授权获取设置";
            this.btnCatchSet.Click += new System.EventHandler(this.btnCatchSet_Click);
            // 
            // btnGetWeb
            // 
            this.btnGetWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetWeb.Location = new System.Drawing.Point(47, 26);
            this.btnGetWeb.Name = "btnGetWeb";
            this.btnGetWeb.Size = new System.Drawing.Size(116, 23);
            this.btnGetWeb.TabIndex = 62;
            this.btnGetWeb.Text = "网页方式打开链接";
            this.btnGetWeb.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Location = new System.Drawing.Point(10, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(0, 14);
            this.labelControl5.TabIndex = 64;
            // 
            // btnGetUrl
            // 
            this.btnGetUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetUrl.Location = new System.Drawing.Point(168, 26);
            this.btnGetUrl.Name = "btnGetUrl";
            this.btnGetUrl.Size = new System.Drawing.Size(111, 23);
            this.btnGetUrl.TabIndex = 66;
            this.btnGetUrl.Text = "搜索方式打开链接";
            this.btnGetUrl.Click += new System.EventHandler(this.btnGetUrl_Click);
            // 
            // ckbUseIE
            // 
            this.ckbUseIE.AutoSize = true;
            this.ckbUseIE.Location = new System.Drawing.Point(549, 26);
            this.ckbUseIE.Name = "ckbUseIE";
            this.ckbUseIE.Size = new System.Drawing.Size(193, 18);
            this.ckbUseIE.TabIndex = 67;
            this.ckbUseIE.Text = "若网页采集出错，可切换IE模式";
            this.ckbUseIE.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.ckbis_pre_sale);
            this.panel2.Controls.Add(this.txbTeamNum);
            this.panel2.Controls.Add(this.panelis_pre_sale);
            this.panel2.Location = new System.Drawing.Point(12, 155);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(723, 30);
            this.panel2.TabIndex = 90;
            this.panel2.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.panelCountry);
            this.panel4.Location = new System.Drawing.Point(12, 122);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(722, 27);
            this.panel4.TabIndex = 91;
            this.panel4.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Location = new System.Drawing.Point(12, 450);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(363, 27);
            this.panel5.TabIndex = 38;
            // 
            // btnLinkMark
            // 
            this.btnLinkMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLinkMark.Location = new System.Drawing.Point(285, 26);
            this.btnLinkMark.Name = "btnLinkMark";
            this.btnLinkMark.Size = new System.Drawing.Size(120, 23);
            this.btnLinkMark.TabIndex = 66;
            this.btnLinkMark.Text = "浏览器插件打开链接";
            this.btnLinkMark.Click += new System.EventHandler(this.btnLinkMark_Click);
            // 
            // labPddTip
            // 
            this.labPddTip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labPddTip.Appearance.Options.UseForeColor = true;
            this.labPddTip.Location = new System.Drawing.Point(516, 31);
            this.labPddTip.Name = "labPddTip";
            this.labPddTip.Size = new System.Drawing.Size(0, 14);
            this.labPddTip.TabIndex = 63;
            // 
            // btnSetTemplate
            // 
            this.btnSetTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetTemplate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSetTemplate.Location = new System.Drawing.Point(462, 447);
            this.btnSetTemplate.Name = "btnSetTemplate";
            this.btnSetTemplate.Size = new System.Drawing.Size(90, 23);
            this.btnSetTemplate.TabIndex = 85;
            this.btnSetTemplate.Text = "设置运费模板";
            this.btnSetTemplate.Visible = false;
            this.btnSetTemplate.Click += new System.EventHandler(this.btnSetTemplate_Click);
            // 
            // btnGetSearch
            // 
            this.btnGetSearch.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.btnGetSearch.Appearance.Options.UseForeColor = true;
            this.btnGetSearch.Enabled = false;
            this.btnGetSearch.Location = new System.Drawing.Point(299, 2);
            this.btnGetSearch.Name = "btnGetSearch";
            this.btnGetSearch.Size = new System.Drawing.Size(120, 23);
            this.btnGetSearch.TabIndex = 95;
            this.btnGetSearch.Text = "云库精品货源";
            this.btnGetSearch.Click += new System.EventHandler(this.btnGetSearch_Click);
            // 
            // ckbMianZe
            // 
            this.ckbMianZe.AutoSize = true;
            this.ckbMianZe.Location = new System.Drawing.Point(20, 476);
            this.ckbMianZe.Name = "ckbMianZe";
            this.ckbMianZe.Size = new System.Drawing.Size(254, 18);
            this.ckbMianZe.TabIndex = 10;
            this.ckbMianZe.Text = "请遵守平台相关规范，使用者请确认并同意";
            this.ckbMianZe.UseVisualStyleBackColor = true;
            this.ckbMianZe.CheckedChanged += new System.EventHandler(this.ckbMianZe_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(270, 475);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 14);
            this.linkLabel1.TabIndex = 127;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "免责声明";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbMianZe);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(10, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 130;
            this.labelControl1.Text = "或使用";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(10, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(168, 14);
            this.labelControl4.TabIndex = 129;
            this.labelControl4.Text = "请输入商品链接，多个请换行。";
            // 
            // BatchSnatchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(765, 503);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtUrls);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txbTeam);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panelJD);
            this.Controls.Add(this.panelFabric);
            this.Controls.Add(this.btnCatchSet);
            this.Controls.Add(this.btnGetWeb);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnGetUrl);
            this.Controls.Add(this.ckbUseIE);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.btnLinkMark);
            this.Controls.Add(this.labPddTip);
            this.Controls.Add(this.btnSetTemplate);
            this.Controls.Add(this.btnGetSearch);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cmbMarket);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ckbMianZe);
            this.Controls.Add(this.txbMarket);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchSnatchView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量授权获取商品";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelTemplate.ResumeLayout(false);
            this.panelTemplate.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panelPostFee.ResumeLayout(false);
            this.panelPostFee.PerformLayout();
            this.panelWeight.ResumeLayout(false);
            this.panelWeight.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelJD.ResumeLayout(false);
            this.panelJD.PerformLayout();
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
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.TextBox txtUrls;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSortFirst;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSortThird;
        private System.Windows.Forms.ComboBox cmbSortSecond;
        private System.Windows.Forms.RadioButton rdb48H;
        private System.Windows.Forms.RadioButton rdb24H;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckbis_refundable;
        private System.Windows.Forms.CheckBox ckbis_pre_sale;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbPTSP;
        private System.Windows.Forms.RadioButton rdbJKSP;
        private System.Windows.Forms.ComboBox cmbShop;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SimpleButton btnAddShop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbSingle;
        private System.Windows.Forms.ComboBox cmbSingle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbTeam;
        private System.Windows.Forms.ComboBox cmbTeam;
        private System.Windows.Forms.TextBox txbMarket;
        private System.Windows.Forms.ComboBox cmbMarket;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbTeamNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rdbPic;
        private System.Windows.Forms.RadioButton rdbCut;
        private DevExpress.XtraEditors.SimpleButton btnAddnewTemplate;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private DevExpress.XtraEditors.SimpleButton btnCatchSet;
        private System.Windows.Forms.Panel panelFabric;
        private System.Windows.Forms.ComboBox cmbFabricContent;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbFabric;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panelWeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbWeight;
        private DevExpress.XtraEditors.SimpleButton btnRreshSort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelis_pre_sale;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panelCountry;
        private System.Windows.Forms.TextBox txbGNC;
        private System.Windows.Forms.ComboBox cmbCountry;
        private DevExpress.XtraEditors.SimpleButton btnGetWeb;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.CheckBox ckbIsFolt;
        private System.Windows.Forms.CheckBox ckbSecondHand;
        private DevExpress.XtraEditors.SimpleButton btnGetUrl;
        private System.Windows.Forms.Panel panelJD;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TextBox txbJDNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSortFourth;
        private System.Windows.Forms.CheckBox ckbUseIE;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtDays;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTransTip;
        private System.Windows.Forms.Panel panelPostFee;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbPostFee;
        private System.Windows.Forms.Label txtDaysTip;
        private DevExpress.XtraEditors.SimpleButton btnLinkMark;
        private System.Windows.Forms.RadioButton rdBtnShopSingel;
        private System.Windows.Forms.RadioButton rdBtnShopMulit;
        private DevExpress.XtraEditors.SimpleButton btnMulitiShop;
        private System.Windows.Forms.ComboBox cmbSortFive;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.LabelControl labPddTip;
        private System.Windows.Forms.RadioButton rdBtnShopMore;
        private DevExpress.XtraEditors.SimpleButton btnMoreShop;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox ckbWeithgCatchBy1688;
        private System.Windows.Forms.CheckBox ckbWeithgCatchByJD;
        private System.Windows.Forms.Label txbHeight;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbPackageHeight;
        private System.Windows.Forms.TextBox txbPackageWidth;
        private System.Windows.Forms.TextBox txbPackageLength;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txbGoodsNo;
        private DevExpress.XtraEditors.SimpleButton btnSetTemplate;
        private DevExpress.XtraEditors.SimpleButton btnGetSearch;
        private System.Windows.Forms.CheckBox ckbMianZe;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panelTemplate;
        private System.Windows.Forms.LinkLabel linkCalc;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
