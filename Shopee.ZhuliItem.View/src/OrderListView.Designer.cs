namespace Shopee.ZhuliItem.View
{
    partial class OrderListView
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.splitContainerForAll = new System.Windows.Forms.SplitContainer();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsPruIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPurOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewDownloadTask1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewUploadTask1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsStockSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsPurchaseIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPurchaseOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaleOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSaleIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbLogisticsTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStockDeliveryTmpSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbStocksSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSysSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabBaseInfo = new DevExpress.XtraTab.XtraTabPage();
            this.dgvOrderList = new Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox();
            this.contextMenuOrderProduct = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyProductName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyCatchUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbCatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.txtSearchCondition = new DevExpress.XtraEditors.TextEdit();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbshop = new System.Windows.Forms.ComboBox();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.图片信息 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtProductTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtProductPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCategory = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtBuyerNums = new DevExpress.XtraEditors.TextEdit();
            this.pictureBoxImg = new System.Windows.Forms.PictureBox();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txbDesc = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtSinglePrice = new DevExpress.XtraEditors.TextEdit();
            this.txtTeamPrice = new DevExpress.XtraEditors.TextEdit();
            this.flpPic = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFirstSpec = new System.Windows.Forms.TextBox();
            this.txtSecondSpec = new System.Windows.Forms.TextBox();
            this.tsbCatchAli = new System.Windows.Forms.ToolStripButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tsdBatchEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBatchEditGoodsName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditGoodsPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.txtPage = new DevExpress.XtraEditors.TextEdit();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageMessage = new DevExpress.XtraEditors.LabelControl();
            this.tsBatchEditGoodsCat = new System.Windows.Forms.ToolStripMenuItem();
            this.btnResetPageSize = new DevExpress.XtraEditors.SimpleButton();
            this.tsBatchEditTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsManageCastTemplate_Click = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsManageCastTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCatchSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tsBatchEditFabric = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditFoodInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUploadSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditPreSaleInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelCommitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditGoodsType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditSkuNums = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdUploadBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUploadAndCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.TsRenewUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.txExportUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAddEmptyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCatchVVIC = new System.Windows.Forms.ToolStripDropDownButton();
            this.抓取VVICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchJD = new System.Windows.Forms.ToolStripMenuItem();
            this.假一赔十ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIsFolt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNotIsFolt = new System.Windows.Forms.ToolStripMenuItem();
            this.七天无理由退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIsRefundable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIsNotRefundable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbExportPic = new System.Windows.Forms.ToolStripDropDownButton();
            this.商品图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品原链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetContrabandWrods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUploadSetBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetContrabandWrodsBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsUploadMoreShop = new System.Windows.Forms.ToolStripMenuItem();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostFee = new DevExpress.XtraEditors.TextEdit();
            this.tsCopyShopeeUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOpenShopeeUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyNameChiness = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyNameForeign = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyGoodsSn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyErrorMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPictureMark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOpenFilePath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchAliExpress = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBatchGoodsFission = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchZWD17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditShopeeUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbCatchPDD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchPDDPifa = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchGoodsDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchSiteLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchShopee = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchFixedPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGoodsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchGoodsWatermark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchGoodsPictureTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCatchTaobaoServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTranslateSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditGoodsSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClear1688Account = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchGoodsExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditSizeChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchAliExpress2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchEditProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGoodsCopyGlobal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCatchPDDPlug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearTaoBaoAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyTBShop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain.SuspendLayout();
            this.splitContainerForAll.Panel1.SuspendLayout();
            this.splitContainerForAll.Panel2.SuspendLayout();
            this.splitContainerForAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCatch, this.tsbCatchAli, this.tsbCatchAliExpress, this.btnCatchVVIC, this.toolStripDropDownButton1, this.toolStripSeparator3, this.tsbDelItem, this.toolStripSeparator5, this.tsdBatchEdit, this.toolStripSeparator4, this.tsdUploadBtn, this.tsbExportPic, this.tsManageCastTemplate_Click, this.toolStripSeparator1});
            // 
            // btnCatchVVIC
            // 
            this.btnCatchVVIC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.抓取VVICToolStripMenuItem, this.tsbCatchJD, this.tsbCatchZWD17, this.tsbCatchAliExpress2});
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCatchPDD, this.tsbCatchPDDPifa, this.tsbCatchPDDPlug, this.tsbCatchShopee});
            // 
            // tsdBatchEdit
            // 
            this.tsdBatchEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBatchEditGoodsName, this.tsBatchEditGoodsPrice, this.tsBatchEditGoodsCat, this.tsBatchEditTemplate, this.tsBatchEditGoodsSpec, this.tsBatchEditPackage, this.tsBatchEditSizeChart, this.tsBatchEditProperty, this.tsBatchEditDesc, this.tsBatchEditFabric, this.tsBatchEditFoodInfo, this.tsBatchEditPreSaleInfo, this.tsBatchEditGoodsType, this.tsBatchEditSkuNums, this.假一赔十ToolStripMenuItem, this.七天无理由退货ToolStripMenuItem, this.tsBatchGoodsDiscount, this.tsBatchGoodsFission, this.tsBatchSiteLink, this.tsBatchFixedPrice, this.tsBatchGoodsWatermark, this.tsBatchGoodsPictureTranslate, this.tsGoodsCopy, this.tsGoodsCopyGlobal, this.tsAddEmptyItem, this.tsDelCommitItem, this.tsClearPic});
            // 
            // 假一赔十ToolStripMenuItem
            // 
            this.假一赔十ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsIsFolt, this.tsNotIsFolt});
            // 
            // 七天无理由退货ToolStripMenuItem
            // 
            this.七天无理由退货ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsIsRefundable, this.tsIsNotRefundable});
            // 
            // tsdUploadBtn
            // 
            this.tsdUploadBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUpload, this.tsUploadAndCommit, this.tsCommit, this.TsRenewUpload, this.tsUploadMoreShop, this.toolStripSeparator7, this.tsUploadSet, this.tsUploadSetBtn});
            // 
            // tsbExportPic
            // 
            this.tsbExportPic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品图片ToolStripMenuItem, this.商品原链接ToolStripMenuItem, this.txExportUrl, this.tsBatchGoodsExport});
            // 
            // tsManageCastTemplate_Click
            // 
            this.tsManageCastTemplate_Click.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsManageCastTemplate, this.tsCatchSet, this.tsCopyTBShop, this.tsSetContrabandWrods, this.tsSetContrabandWrodsBtn, this.tsPictureMark, this.tsTranslateSet, this.tsCatchTaobaoServer, this.tsClear1688Account, this.tsClearTaoBaoAccount});
            // 
            // contextMenuOrderProduct
            // 
            this.contextMenuOrderProduct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyProductName, this.tsCopyNameChiness, this.tsCopyNameForeign, this.tsCopyGoodsSn, this.tsCopyCatchUrl, this.tsCopyShopeeUrl, this.tsOpenShopeeUrl, this.tsEditShopeeUrl, this.tsCopyErrorMsg, this.tsOpenFilePath});
            // 
            // contextMenuOrder
            // 
            this.contextMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPruIn, this.tsPurOut, this.tsSOut, this.tsSIn, this.toolStripSeparator13, this.tsNewDownloadTask1, this.tsNewUploadTask1, this.toolStripSeparator14, this.toolStripMenuItem13, this.toolStripMenuItem6, this.tsbSysSetting});
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStockSearch, this.toolStripMenuItem3, this.tsPurchaseIn, this.tsPurchaseOut, this.toolStripMenuItem4, this.tsSaleOut, this.tsSaleIn, this.tsbLogisticsTmp, this.tsmStockDeliveryTmpSet, this.tsbStocksSetting});
            this.btnSave.Text = "保存";
            this.tsPruIn.Name = "tsPruIn";
            this.tsPruIn.Text = "采购入库";
            this.tsPurOut.Name = "tsPurOut";
            this.tsPurOut.Text = "采购退货";
            this.tsSOut.Name = "tsSOut";
            this.tsSOut.Text = "销售出库";
            this.tsSIn.Name = "tsSIn";
            this.tsSIn.Text = "销售退货";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.tsNewDownloadTask1.Name = "tsNewDownloadTask1";
            this.tsNewDownloadTask1.Text = "新建下载任务";
            this.tsNewUploadTask1.Name = "tsNewUploadTask1";
            this.tsNewUploadTask1.Text = "新建上传任务";
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "库存";
            this.tsStockSearch.Name = "tsStockSearch";
            this.tsStockSearch.Text = "库存查询";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.tsPurchaseIn.Name = "tsPurchaseIn";
            this.tsPurchaseIn.Text = "采购入库";
            this.tsPurchaseOut.Name = "tsPurchaseOut";
            this.tsPurchaseOut.Text = "采购退货";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.tsSaleOut.Name = "tsSaleOut";
            this.tsSaleOut.Text = "销售出库";
            this.tsSaleIn.Name = "tsSaleIn";
            this.tsSaleIn.Text = "销售退货";
            this.tsbLogisticsTmp.Name = "tsbLogisticsTmp";
            this.tsbLogisticsTmp.Text = "物流模板";
            this.tsmStockDeliveryTmpSet.Name = "tsmStockDeliveryTmpSet";
            this.tsmStockDeliveryTmpSet.Text = "发货模板设置";
            this.tsbStocksSetting.Name = "tsbStocksSetting";
            this.tsbStocksSetting.Text = "库存设置";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.tsbSysSetting.Name = "tsbSysSetting";
            this.tsbSysSetting.Text = "系统设置";
            this.tsCopyProductName.Name = "tsCopyProductName";
            this.tsCopyProductName.Text = "复制商品标题";
            this.tsCopyCatchUrl.Name = "tsCopyCatchUrl";
            this.tsCopyCatchUrl.Text = "复制抓取源链接";
            this.tsCopyCatchUrl.Click += new System.EventHandler(this.tsCopyCatchUrl_Click);
            this.tsbCatch.Name = "tsbCatch";
            this.tsbCatch.Text = "抓取淘宝";
            this.tsbCatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCatch.Click += new System.EventHandler(this.tsbCatch_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.tsbDelItem.Name = "tsbDelItem";
            this.tsbDelItem.Text = "删除商品";
            this.tsbDelItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.simpleButton1.Text = "确定";
            this.labelControl10.Text = "商品标题";
            this.labelControl11.Text = "价格";
            this.labelControl12.Text = "类目";
            this.labelControl13.Text = "编码";
            this.labelControl16.Text = "描述";
            this.simpleButton2.Text = "确定";
            this.labelControl3.Text = "规格一";
            this.labelControl4.Text = "规格二";
            this.labelControl5.Text = "单买价";
            this.labelControl6.Text = "团购价";
            this.groupBox1.Text = "规格";
            this.tsbCatchAli.Name = "tsbCatchAli";
            this.tsbCatchAli.Text = "抓取1688";
            this.tsbCatchAli.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCatchAli.Click += new System.EventHandler(this.tsbCatchAli_Click);
            this.labelControl1.Text = "店铺";
            this.labelControl2.Text = "状态";
            this.tsdBatchEdit.Name = "tsdBatchEdit";
            this.tsdBatchEdit.Text = "批量编辑";
            this.tsdBatchEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.tsBatchEditGoodsName.Name = "tsBatchEditGoodsName";
            this.tsBatchEditGoodsName.Text = "批量修改标题";
            this.tsBatchEditGoodsName.Click += new System.EventHandler(this.tsBatchEditGoodsName_Click);
            this.tsBatchEditGoodsPrice.Name = "tsBatchEditGoodsPrice";
            this.tsBatchEditGoodsPrice.Text = "批量修改价格";
            this.tsBatchEditGoodsPrice.Click += new System.EventHandler(this.tsBatchEditGoodsPrice_Click);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnturn.Text = "跳转";
            this.btnturn.Click += new System.EventHandler(this.btnturn_Click);
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            this.lblPageMessage.Text = "";
            this.tsBatchEditGoodsCat.Name = "tsBatchEditGoodsCat";
            this.tsBatchEditGoodsCat.Text = "批量修改店铺和类目";
            this.tsBatchEditGoodsCat.Click += new System.EventHandler(this.tsBatchEditGoodsCat_Click);
            this.btnResetPageSize.Text = "每页条数";
            this.tsBatchEditTemplate.Name = "tsBatchEditTemplate";
            this.tsBatchEditTemplate.Text = "批量修改物流";
            this.tsBatchEditTemplate.Click += new System.EventHandler(this.tsBatchEditTemplate_Click);
            this.tsManageCastTemplate_Click.Name = "tsManageCastTemplate_Click";
            this.tsManageCastTemplate_Click.Text = "设置";
            this.tsManageCastTemplate_Click.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsManageCastTemplate.Name = "tsManageCastTemplate";
            this.tsManageCastTemplate.Text = "物流模板管理";
            this.tsCatchSet.Name = "tsCatchSet";
            this.tsCatchSet.Text = "抓取设置";
            this.tsBatchEditDesc.Name = "tsBatchEditDesc";
            this.tsBatchEditDesc.Text = "批量修改描述";
            this.linkLabel1.Text = "使用帮助";
            this.tsBatchEditFabric.Name = "tsBatchEditFabric";
            this.tsBatchEditFabric.Text = "批量修改材质";
            this.tsClearPic.Name = "tsClearPic";
            this.tsClearPic.Text = "清理缓存图片";
            this.tsBatchEditFoodInfo.Name = "tsBatchEditFoodInfo";
            this.tsBatchEditFoodInfo.Text = "批量修改食品信息";
            this.tsUploadSet.Name = "tsUploadSet";
            this.tsUploadSet.Text = "上传设置";
            this.tsBatchEditPreSaleInfo.Name = "tsBatchEditPreSaleInfo";
            this.tsBatchEditPreSaleInfo.Text = "批量修改预售";
            this.tsDelCommitItem.Name = "tsDelCommitItem";
            this.tsDelCommitItem.Text = "删除已上传商品";
            this.tsBatchEditGoodsType.Name = "tsBatchEditGoodsType";
            this.tsBatchEditGoodsType.Text = "批量修改商品类型";
            this.tsBatchEditSkuNums.Name = "tsBatchEditSkuNums";
            this.tsBatchEditSkuNums.Text = "批量修改库存";
            this.tsdUploadBtn.Name = "tsdUploadBtn";
            this.tsdUploadBtn.Text = "上传";
            this.tsdUploadBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsUpload.Name = "tsUpload";
            this.tsUpload.Text = "上传";
            this.tsUploadAndCommit.Name = "tsUploadAndCommit";
            this.tsUploadAndCommit.Text = "上传并提交";
            this.tsCommit.Name = "tsCommit";
            this.tsCommit.Text = "提交";
            this.tsCommit.Click += new System.EventHandler(this.tsCommit_Click);
            this.TsRenewUpload.Name = "TsRenewUpload";
            this.TsRenewUpload.Text = "翻新上传";
            this.txExportUrl.Name = "txExportUrl";
            this.txExportUrl.Text = "导出商品链接";
            this.txExportUrl.Click += new System.EventHandler(this.txExportUrl_Click);
            this.tsAddEmptyItem.Name = "tsAddEmptyItem";
            this.tsAddEmptyItem.Text = "新增空白商品";
            this.btnCatchVVIC.Name = "btnCatchVVIC";
            this.btnCatchVVIC.Text = "抓取其他";
            this.btnCatchVVIC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.抓取VVICToolStripMenuItem.Name = "抓取VVICToolStripMenuItem";
            this.抓取VVICToolStripMenuItem.Text = "抓取VVIC";
            this.抓取VVICToolStripMenuItem.Click += new System.EventHandler(this.抓取VVICToolStripMenuItem_Click);
            this.tsbCatchJD.Name = "tsbCatchJD";
            this.tsbCatchJD.Text = "抓取京东";
            this.tsbCatchJD.Click += new System.EventHandler(this.tsbCatchJD_Click);
            this.假一赔十ToolStripMenuItem.Name = "假一赔十ToolStripMenuItem";
            this.假一赔十ToolStripMenuItem.Text = "假一赔十";
            this.tsIsFolt.Name = "tsIsFolt";
            this.tsIsFolt.Text = "设为假一赔十";
            this.tsNotIsFolt.Name = "tsNotIsFolt";
            this.tsNotIsFolt.Text = "取消假一赔十";
            this.七天无理由退货ToolStripMenuItem.Name = "七天无理由退货ToolStripMenuItem";
            this.七天无理由退货ToolStripMenuItem.Text = "七天无理由退货";
            this.tsIsRefundable.Name = "tsIsRefundable";
            this.tsIsRefundable.Text = "支持七天无理由退货";
            this.tsIsRefundable.Click += new System.EventHandler(this.tsIsRefundable_Click);
            this.tsIsNotRefundable.Name = "tsIsNotRefundable";
            this.tsIsNotRefundable.Text = "不支持七天无理由退货";
            this.tsIsNotRefundable.Click += new System.EventHandler(this.tsIsNotRefundable_Click);
            this.tsbExportPic.Name = "tsbExportPic";
            this.tsbExportPic.Text = "导出";
            this.tsbExportPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.商品图片ToolStripMenuItem.Name = "商品图片ToolStripMenuItem";
            this.商品图片ToolStripMenuItem.Text = "商品图片";
            this.商品原链接ToolStripMenuItem.Name = "商品原链接ToolStripMenuItem";
            this.商品原链接ToolStripMenuItem.Text = "商品原链接";
            this.tsSetContrabandWrods.Name = "tsSetContrabandWrods";
            this.tsSetContrabandWrods.Text = "违禁词";
            this.tsSetContrabandWrods.Click += new System.EventHandler(this.tsSetContrabandWrods_Click);
            this.tsUploadSetBtn.Name = "tsUploadSetBtn";
            this.tsUploadSetBtn.Text = "上传搬家设置";
            this.tsUploadSetBtn.Click += new System.EventHandler(this.tsUploadSetBtn_Click);
            this.tsSetContrabandWrodsBtn.Name = "tsSetContrabandWrodsBtn";
            this.tsSetContrabandWrodsBtn.Text = "违禁词设置";
            this.tsSetContrabandWrodsBtn.Click += new System.EventHandler(this.tsSetContrabandWrodsBtn_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.tsUploadMoreShop.Name = "tsUploadMoreShop";
            this.tsUploadMoreShop.Text = "上传到多店铺";
            this.labelControl7.Text = "运费";
            this.tsCopyShopeeUrl.Name = "tsCopyShopeeUrl";
            this.tsCopyShopeeUrl.Text = "复制虾皮链接";
            this.tsOpenShopeeUrl.Name = "tsOpenShopeeUrl";
            this.tsOpenShopeeUrl.Text = "打开虾皮链接";
            this.tsCopyNameChiness.Name = "tsCopyNameChiness";
            this.tsCopyNameChiness.Text = "复制中文标题";
            this.tsCopyNameForeign.Name = "tsCopyNameForeign";
            this.tsCopyNameForeign.Text = "复制外文标题";
            this.tsCopyGoodsSn.Name = "tsCopyGoodsSn";
            this.tsCopyGoodsSn.Text = "复制商品编码";
            this.tsCopyErrorMsg.Name = "tsCopyErrorMsg";
            this.tsCopyErrorMsg.Text = "复制提示信息";
            this.tsPictureMark.Name = "tsPictureMark";
            this.tsPictureMark.Text = "图片水印";
            this.tsPictureMark.Click += new System.EventHandler(this.tsPictureMark_Click);
            this.tsOpenFilePath.Name = "tsOpenFilePath";
            this.tsOpenFilePath.Text = "打开图片目录";
            this.tsbCatchAliExpress.Name = "tsbCatchAliExpress";
            this.tsbCatchAliExpress.Text = "抓取速卖通";
            this.tsbCatchAliExpress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCatchAliExpress.Click += new System.EventHandler(this.tsbCatchAliExpress_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.tsBatchGoodsFission.Name = "tsBatchGoodsFission";
            this.tsBatchGoodsFission.Text = "批量裂变商品";
            this.tsbCatchZWD17.Name = "tsbCatchZWD17";
            this.tsbCatchZWD17.Text = "抓取17网";
            this.tsbCatchZWD17.Click += new System.EventHandler(this.tsbCatchZWD17_Click);
            this.tsEditShopeeUrl.Name = "tsEditShopeeUrl";
            this.tsEditShopeeUrl.Text = "修改虾皮链接";
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "抓取拼多多/虾皮";
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCatchPDD.Name = "tsbCatchPDD";
            this.tsbCatchPDD.Text = "抓取拼多多";
            this.tsbCatchPDD.Click += new System.EventHandler(this.tsbCatchPDD_Click);
            this.tsbCatchPDDPifa.Name = "tsbCatchPDDPifa";
            this.tsbCatchPDDPifa.Text = "抓取拼多多批发";
            this.tsbCatchPDDPifa.Click += new System.EventHandler(this.tsbCatchPDDPifa_Click);
            this.tsBatchGoodsDiscount.Name = "tsBatchGoodsDiscount";
            this.tsBatchGoodsDiscount.Text = "批量设置折扣";
            this.tsBatchSiteLink.Name = "tsBatchSiteLink";
            this.tsBatchSiteLink.Text = "批量匹配链接";
            this.tsBatchSiteLink.Click += new System.EventHandler(this.tsBatchSiteLink_Click);
            this.tsbCatchShopee.Name = "tsbCatchShopee";
            this.tsbCatchShopee.Text = "抓取虾皮";
            this.tsbCatchShopee.Click += new System.EventHandler(this.tsbCatchShopee_Click);
            this.tsBatchFixedPrice.Name = "tsBatchFixedPrice";
            this.tsBatchFixedPrice.Text = "批量固定一口价";
            this.tsBatchFixedPrice.Click += new System.EventHandler(this.tsBatchFixedPrice_Click);
            this.tsGoodsCopy.Name = "tsGoodsCopy";
            this.tsGoodsCopy.Text = "复制商品";
            this.tsBatchGoodsWatermark.Name = "tsBatchGoodsWatermark";
            this.tsBatchGoodsWatermark.Text = "批量图片水印";
            this.tsBatchGoodsPictureTranslate.Name = "tsBatchGoodsPictureTranslate";
            this.tsBatchGoodsPictureTranslate.Text = "批量图片翻译";
            this.tsCatchTaobaoServer.Name = "tsCatchTaobaoServer";
            this.tsCatchTaobaoServer.Text = "淘宝抓取服务授权";
            this.tsCatchTaobaoServer.Click += new System.EventHandler(this.tsCatchTaobaoServer_Click);
            this.tsTranslateSet.Name = "tsTranslateSet";
            this.tsTranslateSet.Text = "批量翻译设置";
            this.tsTranslateSet.Click += new System.EventHandler(this.tsTranslateSet_Click);
            this.tsBatchEditGoodsSpec.Name = "tsBatchEditGoodsSpec";
            this.tsBatchEditGoodsSpec.Text = "批量修改规格名";
            this.tsBatchEditGoodsSpec.Click += new System.EventHandler(this.tsBatchEditGoodsSpec_Click);
            this.tsClear1688Account.Name = "tsClear1688Account";
            this.tsClear1688Account.Text = "清除1688授权";
            this.tsClear1688Account.Click += new System.EventHandler(this.tsClear1688Account_Click);
            this.tsBatchGoodsExport.Name = "tsBatchGoodsExport";
            this.tsBatchGoodsExport.Text = "批量导出商品";
            this.tsBatchGoodsExport.Click += new System.EventHandler(this.tsBatchGoodsExport_Click);
            this.tsBatchEditPackage.Name = "tsBatchEditPackage";
            this.tsBatchEditPackage.Text = "批量修改包装尺寸重量";
            this.tsBatchEditPackage.Click += new System.EventHandler(this.tsBatchEditPackage_Click);
            this.tsBatchEditSizeChart.Name = "tsBatchEditSizeChart";
            this.tsBatchEditSizeChart.Text = "批量修改尺码表";
            this.tsBatchEditSizeChart.Click += new System.EventHandler(this.tsBatchEditSizeChart_Click);
            this.tsbCatchAliExpress2.Name = "tsbCatchAliExpress2";
            this.tsbCatchAliExpress2.Text = "抓取速卖通";
            this.tsbCatchAliExpress2.Click += new System.EventHandler(this.tsbCatchAliExpress2_Click);
            this.tsBatchEditProperty.Name = "tsBatchEditProperty";
            this.tsBatchEditProperty.Text = "批量修改属性";
            this.tsBatchEditProperty.Click += new System.EventHandler(this.tsBatchEditProperty_Click);
            this.tsGoodsCopyGlobal.Name = "tsGoodsCopyGlobal";
            this.tsGoodsCopyGlobal.Text = "复制为全球商品";
            this.tsbCatchPDDPlug.Name = "tsbCatchPDDPlug";
            this.tsbCatchPDDPlug.Text = "插件抓取拼多多";
            this.tsbCatchPDDPlug.Click += new System.EventHandler(this.tsbCatchPDDPlug_Click);
            this.tsClearTaoBaoAccount.Name = "tsClearTaoBaoAccount";
            this.tsClearTaoBaoAccount.Text = "清除淘宝授权";
            this.tsClearTaoBaoAccount.Click += new System.EventHandler(this.tsClearTaoBaoAccount_Click);
            this.tsCopyTBShop.Name = "tsCopyTBShop";
            this.tsCopyTBShop.Text = "一键搬家";
            this.tsCopyTBShop.Click += new System.EventHandler(this.tsCopyTBShop_Click);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Name = "tsMain";
            this.tsMain.TabIndex = 0;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.labelControl1);
            this.panelSearch.Controls.Add(this.cmbshop);
            this.panelSearch.Controls.Add(this.labelControl2);
            this.panelSearch.Controls.Add(this.cmbState);
            this.panelSearch.Controls.Add(this.txtSearchCondition);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.linkLabel1);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(1000, 36);
            this.panelSearch.TabIndex = 1;
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.AutoSize = true;
            this.cmbshop.Location = new System.Drawing.Point(44, 7);
            this.cmbshop.Name = "cmbshop";
            this.cmbshop.Size = new System.Drawing.Size(260, 20);
            this.cmbshop.SelectedIndexChanged += new System.EventHandler(this.cmbshop_SelectedIndexChanged);
            this.labelControl2.Location = new System.Drawing.Point(314, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.AutoSize = true;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Location = new System.Drawing.Point(350, 7);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(90, 20);
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.cmbState_SelectedIndexChanged);
            this.txtSearchCondition.Location = new System.Drawing.Point(450, 7);
            this.txtSearchCondition.Name = "txtSearchCondition";
            this.txtSearchCondition.Size = new System.Drawing.Size(300, 21);
            this.txtSearchCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchCondition_KeyDown);
            this.txtSearchCondition.MouseEnter += new System.EventHandler(this.txtSearchCondition_MouseEnter);
            this.btnSearch.Location = new System.Drawing.Point(758, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 24);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(840, 11);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Visible = false;
            // 
            // splitContainerForAll
            // 
            this.splitContainerForAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerForAll.Name = "splitContainerForAll";
            this.splitContainerForAll.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerForAll.Panel1.Controls.Add(this.dgvOrderList);
            this.splitContainerForAll.Panel1.Controls.Add(this.panel1);
            this.splitContainerForAll.Panel2.Controls.Add(this.TabControl);
            this.splitContainerForAll.Size = new System.Drawing.Size(1000, 600);
            this.splitContainerForAll.SplitterDistance = 350;
            this.splitContainerForAll.TabIndex = 2;
            this.splitContainerForAll.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainerForAll_Paint);
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            this.dgvOrderList.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderList.ContextMenuStrip = this.contextMenuOrderProduct;
            this.dgvOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.TabIndex = 0;
            this.dgvOrderList.SelectionChanged += new System.EventHandler(this.dgvOrderList_SelectionChanged);
            this.dgvOrderList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellContentClick);
            // 
            // panel1 分页
            // 
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.txtPage);
            this.panel1.Controls.Add(this.btnturn);
            this.panel1.Controls.Add(this.btnResetPageSize);
            this.panel1.Controls.Add(this.lblPageMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 32);
            this.btnPrev.Location = new System.Drawing.Point(8, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(60, 24);
            this.btnNext.Location = new System.Drawing.Point(72, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 24);
            this.txtPage.Location = new System.Drawing.Point(140, 5);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(40, 21);
            this.btnturn.Location = new System.Drawing.Point(184, 4);
            this.btnturn.Name = "btnturn";
            this.btnturn.Size = new System.Drawing.Size(50, 24);
            this.btnResetPageSize.Location = new System.Drawing.Point(238, 4);
            this.btnResetPageSize.Name = "btnResetPageSize";
            this.btnResetPageSize.Size = new System.Drawing.Size(70, 24);
            this.lblPageMessage.AutoSize = true;
            this.lblPageMessage.Location = new System.Drawing.Point(312, 9);
            this.lblPageMessage.Name = "lblPageMessage";
            // 
            // TabControl 商品详情
            // 
            this.TabControl.Controls.Add(this.tabBaseInfo);
            this.TabControl.Controls.Add(this.图片信息);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Name = "TabControl";
            this.tabBaseInfo.Controls.Add(this.panel4);
            this.tabBaseInfo.Name = "tabBaseInfo";
            this.tabBaseInfo.Text = "基本信息";
            this.panel4.Controls.Add(this.tableLayoutPanel2);
            this.panel4.Controls.Add(this.pictureBoxImg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.pictureBoxImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxImg.Name = "pictureBoxImg";
            this.pictureBoxImg.Size = new System.Drawing.Size(200, 200);
            this.pictureBoxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImg.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pictureBoxImg_LoadCompleted);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.labelControl10, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtProductTitle, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl12, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtProductCategory, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl11, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtProductPrice, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl13, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtBuyerNums, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtSinglePrice, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtTeamPrice, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtFirstSpec, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtSecondSpec, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtPostFee, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl16, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.txbDesc, 1, 5);
            this.tableLayoutPanel2.SetColumnSpan(this.txbDesc, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.txtProductTitle, this.txtProductCategory, this.txtProductPrice, this.txtBuyerNums, this.txtSinglePrice, this.txtTeamPrice, this.txtFirstSpec, this.txtSecondSpec, this.txtPostFee, this.txbDesc })
            {
                c.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            this.txbDesc.Multiline = true;
            this.txbDesc.ReadOnly = true;
            this.txbDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDesc.Size = new System.Drawing.Size(300, 60);
            this.txtFirstSpec.ReadOnly = true;
            this.txtSecondSpec.ReadOnly = true;
            this.txtSinglePrice.EditValueChanged += new System.EventHandler(this.txtSinglePrice_EditValueChanged);
            this.txtTeamPrice.EditValueChanged += new System.EventHandler(this.txtTeamPrice_EditValueChanged);
            this.图片信息.Controls.Add(this.flpPic);
            this.图片信息.Name = "图片信息";
            this.图片信息.Text = "图片信息";
            this.flpPic.AutoScroll = true;
            this.flpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPic.Name = "flpPic";
            // 
            // OrderListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerForAll);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.tsMain);
            this.Name = "OrderListView";
            this.Size = new System.Drawing.Size(1000, 700);
            this.Load += new System.EventHandler(this.OrderListView_Load);
            this.Enter += new System.EventHandler(this.OrderListView_Enter);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainerForAll.Panel1.ResumeLayout(false);
            this.splitContainerForAll.Panel2.ResumeLayout(false);
            this.splitContainerForAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem tsCopyTBShop;
    }
}
