/*
 * A WinForms user control that lists configured shops in a grid and hands row actions to a
 * presenter. DisplayShops fills one row per qualifying shop and keeps the shop id in the row's
 * Tag. The cell-click handler reads that id back to view or delete the shop through the presenter,
 * or to refresh its authorization on a background thread. These actions, and the add button, raise
 * a change flag. When focus leaves the control, the flag triggers SaveShop and sets a user-config
 * "shoplistischange" marker to true, which DisplayShops resets to false. The static helpers turn
 * stored codes into display text, and double-clicking the hint icon copies a signed authorization
 * link to the clipboard.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 网店管理的界面
    /// </summary>
    internal class ShopSetView : DevExpress.XtraEditors.XtraUserControl, IShopSetView, IViewBase
    {
        /// <summary>
        /// Controls and grid columns built in InitializeComponent; the column Name values are the
        /// string keys that DisplayShops and the click handler use to reach cells.
        /// </summary>
        private SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SimpleButton btnAddNewShop;
        private RenrafenDataGridViewWithCheckBox dgvShop;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.PictureEdit pictureBox1;
        private DataGridViewImageColumn sysImg;
        private DataGridViewTextBoxColumn sysId;
        private DataGridViewTextBoxColumn shopType;
        private DataGridViewTextBoxColumn IsCNSC;
        private DataGridViewTextBoxColumn isSIP;
        private DataGridViewTextBoxColumn siteNo;
        private DataGridViewTextBoxColumn shopAccount;
        private DataGridViewTextBoxColumn shopName;
        private DataGridViewTextBoxColumn colLoginName;
        private DataGridViewTextBoxColumn orderManager;
        private DataGridViewTextBoxColumn appkey;
        private DataGridViewTextBoxColumn awsSecret;
        private DataGridViewTextBoxColumn stateInfo;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn viewEdit;
        private DataGridViewTextBoxColumn colRefresh;
        private DataGridViewTextBoxColumn delCol;

        /// <summary>
        /// 界面的presenter
        /// </summary>
        private IShopSetPresenter _presenter;

        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopSetView()
        {
            // Builds the layout and wires the Panel1 SizeChanged, icon DoubleClick, add-button
            // Click, grid CellContentClick and control Leave handlers.
            InitializeComponent();
        }

        /// <summary>
        /// 界面的presenter
        /// </summary>
        public IShopSetPresenter Presenter
        {
            get { return _presenter; }
            // Must be set before the user clicks anything or leaves the control, because the click
            // and Leave handlers call it without checking for null.
            set { _presenter = value; }
        }
        
        /// <summary>
        /// 转换国家
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string DictionCountry(string type)
        {
            // The lookup table is rebuilt on each call; keys are case-sensitive code strings.
            Dictionary<string, string> tempDic = new Dictionary<string, string>();
            tempDic.Add("", "台湾");
            tempDic.Add("CNSC", "全球店铺");
            tempDic.Add("TWD", "台湾");
            tempDic.Add("SGD", "新加坡");
            tempDic.Add("PHP", "菲律宾");
            tempDic.Add("IDR", "印尼");
            tempDic.Add("MYR", "马来西亚");
            tempDic.Add("THB", "泰国");
            tempDic.Add("VND", "越南");
            tempDic.Add("BRL", "巴西");
            tempDic.Add("MXN", "墨西哥");
            tempDic.Add("COP", "哥伦比亚");
            tempDic.Add("CLP", "智利");
            tempDic.Add("PLN", "波兰");
            tempDic.Add("FRF", "法国");
            tempDic.Add("ESP", "西班牙");
            string retStr = "";
            try
            {
                // An unknown code throws KeyNotFoundException and a null code throws
                // ArgumentNullException. Both land in the catch and return the "data error" text;
                // for example "SGD" gives 新加坡 and "XYZ" gives 数据有误.
                retStr = tempDic[type].ToString();
            }
            catch (Exception ex)
            {
                retStr = "数据有误";
            }
            return retStr;
        }

        /// <summary>
        /// 转换店铺状态
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string DictionShopStatus(string type)
        {
            // Only the three upper-case codes are mapped, so "normal" or any other value falls to
            // the catch and shows 未知.
            Dictionary<string, string> tempDic = new Dictionary<string, string>();
            tempDic.Add("BANNED", "禁止");
            tempDic.Add("FROZEN", "冻结");
            tempDic.Add("NORMAL", "正常");
            string retStr = "";
            try
            {
                retStr = tempDic[type].ToString();
            }
            catch (Exception ex)
            {
                retStr = "未知";
            }
            return retStr;
        }

        /// <summary>
        /// 商店类型
        /// </summary>
        /// <param name="useApi"></param>
        /// <returns></returns>
        public static string DictionShopTypeOld(int useApi)
        {
            string retStr = "";
            // Exactly 100 gives 本土, anything above 100 gives 全球, and everything else, including 99
            // and negatives, gives 旧版.
            if (useApi == 100)
                retStr = "本土";
            else if (useApi > 100)
                retStr = "全球";
            else
                retStr = "旧版";
            return retStr;
        }

        /// <summary>
        /// 商店类型
        /// </summary>
        /// <param name="useApi"></param>
        /// <returns></returns>
        public static string DictionShopType(int useApi)
        {
            string retStr = "";
            // Unlike DictionShopTypeOld, only 100 and 99 get their own text; 101 here yields 旧版
            // where the older variant would return 全球.
            if (useApi == 100)
                retStr = "本土";
            else if (useApi == 99)
                retStr = "跨境";
            else
                retStr = "旧版";
            return retStr;
        }
        /// <summary>
        /// 显示有效店铺
        /// </summary>
        /// <param name="listShop"></param>
        public void DisplayShops(IList<ShopViewEntity> listShop)
        {
            //表示刷新数据了
            ToolServer.ConfigData.SetUserConfig("AppConfig", "shoplist", "shoplistischange", "false");

            // Rows are cleared before the null/empty check, so an empty or null list leaves the
            // grid empty rather than showing stale rows.
            this.dgvShop.Rows.Clear();
            if (listShop == null || listShop.Count <= 0)
            {
                return;
            }
            int dgvRowIndex = 0;
            DataGridViewRow dgvRow = null;
            for (int i = 0; i < listShop.Count; i++)
            {
                // Only entries whose SysId equals 26 get a row; all others are skipped, so the
                // grid can hold fewer rows than the list has entries.
                if (listShop[i].SysId == 26)
                {                    
                    dgvRowIndex = this.dgvShop.Rows.Add();
                    dgvRow = this.dgvShop.Rows[dgvRowIndex];
                    // The shop id stored in Tag is what the click handler converts back with
                    // DataConvert.ToInt to identify the shop.
                    dgvRow.Tag = listShop[i].ShopId;
                    dgvRow.Cells["sysId"].Value = listShop[i].ShopId;
                    // A default shop is always shown as global and cross-border, whatever its
                    // UseApi value; other shops take their type from DictionShopType.
                    if (DataConvert.ToBoolean(listShop[i].IsDefault))
                    {
                        dgvRow.Cells["isCNSC"].Value = "全球";
                        dgvRow.Cells["shopType"].Value = "跨境";
                    }
                    else
                    {
                        dgvRow.Cells["isCNSC"].Value = "否";
                        dgvRow.Cells["shopType"].Value = DictionShopType(listShop[i].UseApi);
                    }
                    dgvRow.Cells["shopAccount"].Value = listShop[i].Acount;
                    dgvRow.Cells["shopName"].Value = listShop[i].ShopName;
                    // Remark carries the currency-style site code that DictionCountry maps to a
                    // country name.
                    dgvRow.Cells["siteNo"].Value = DictionCountry(listShop[i].Remark);
                    // With an empty ProcessName the cell stays blank. Otherwise " TRUE " trims and
                    // lowercases to "true" and shows SIP, and any other text shows 否.
                    if (!string.IsNullOrEmpty(listShop[i].ProcessName))
                        dgvRow.Cells["isSIP"].Value = listShop[i].ProcessName.Trim().ToLower() == "true" ? "SIP" : "否";

                    // The status cell stays blank when OrderVer is empty; otherwise the trimmed
                    // code is translated, keeping its case.
                    if (!string.IsNullOrEmpty(listShop[i].OrderVer))
                        dgvRow.Cells["status"].Value = DictionShopStatus(listShop[i].OrderVer.Trim());

                    // DateTime.MinValue marks an expiry that was never set and is shown blank; any
                    // other value is stored in the cell as a DateTime.
                    if (listShop[i].R2_expires_in == DateTime.MinValue)
                        dgvRow.Cells["stateInfo"].Value = "";
                    else
                        dgvRow.Cells["stateInfo"].Value = listShop[i].R2_expires_in;
                    dgvRow.Cells["colLoginName"].Value = listShop[i].loginName;                    
                    dgvRow.Cells["appkey"].Value = listShop[i].AppKey;
                    dgvRow.Cells["awsSecret"].Value = listShop[i].AwsSecret;
                    if (listShop[i].IsMall)
                        dgvRow.Cells["orderManager"].Value = "授权码方式";
                    else
                        dgvRow.Cells["orderManager"].Value = "账号密码方式";
                    // The click handler acts only on non-empty action cells, so these three texts
                    // are what make the cells clickable.
                    dgvRow.Cells["viewEdit"].Value = "修改/编辑";
                    dgvRow.Cells["delCol"].Value = "删除";
                    dgvRow.Cells["colRefresh"].Value = "刷新授权码";
                }
            }
        }
        /// <summary>
        /// 是否更改
        /// </summary>
        private bool IsChange = false;
        /// <summary>
        /// 单元格点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvShop_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (this.dgvShop.Columns[e.ColumnIndex].Name == "viewEdit")
            {
                // Every branch first checks that the clicked cell has text, so rows without action
                // labels do nothing.
                if (!string.IsNullOrEmpty(DataConvert.ToString(this.dgvShop.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                {
                    // Setting the flag makes ShopSetView_Leave call SaveShop later.
                    IsChange = true;
                    int shopId = DataConvert.ToInt(this.dgvShop.Rows[e.RowIndex].Tag);
                    this.Presenter.OnViewShop(shopId);
                }
            }
            else if (this.dgvShop.Columns[e.ColumnIndex].Name == "delCol")
            {
                if (!string.IsNullOrEmpty(DataConvert.ToString(this.dgvShop.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                {
                    // Button2 makes Cancel the default, so pressing Enter does not delete the
                    // shop.
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("您确定要删除选中网店吗? 删除后可能会导致之前采集的商品匹配不到店铺", "删除网店提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.OK)
                    {
                        IsChange = true;
                        int shopId = DataConvert.ToInt(this.dgvShop.Rows[e.RowIndex].Tag);
                        // The shop's DownloadSort user-config entry is cleared before the
                        // presenter deletes the shop.
                        ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(shopId), "");
                        this.Presenter.OnDelShop(shopId);
                    }
                }
            }
            else if (this.dgvShop.Columns[e.ColumnIndex].Name == "colRefresh")
            {
                if (!string.IsNullOrEmpty(DataConvert.ToString(this.dgvShop.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                {
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("您确定现在就刷新授权吗?", "刷新店铺提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.OK)
                    {
                        IsChange = true;
                        int shopId = DataConvert.ToInt(this.dgvShop.Rows[e.RowIndex].Tag);

                        // The shop is re-read so the authorization-method cell reflects the stored
                        // Istmall value: 1 shows 授权码方式 and any other value shows 账号密码方式.
                        Sys_shop shopInfo = ToolServer.ShopData.GetShopById(shopId);
                        if (shopInfo.Istmall == 1)
                            this.dgvShop.Rows[e.RowIndex].Cells["orderManager"].Value = "授权码方式";
                        else
                            this.dgvShop.Rows[e.RowIndex].Cells["orderManager"].Value = "账号密码方式";

                        // The token request runs on its own thread so the UI stays responsive.
                        // IsBackground lets the process exit while the request is still running.
                        Thread runTime = new Thread(RefreshToken);
                        runTime.IsBackground = true;
                        runTime.Start(shopId);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新授权码
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshToken(object obj)
        {
            // Receives the shop id boxed by Thread.Start; an id that converts to 0 is skipped.
            int shopId = DataConvert.ToInt(obj);
            if (shopId != 0)
            {
                Sys_shop tempShop = ToolServer.ShopData.GetShopById(shopId);
                if (tempShop != null)
                {
                    // The shop type comes from GetShopType on the same record. This runs off the
                    // UI thread and touches no controls.
                    Business.IService.ToolServer.Shopee.DefaultShopeeClientExtendFactory.GetAccessToken(tempShop, Business.IService.ToolServer.Shopee.DefaultShopeeClientExtendFactory.GetShopType(tempShop), true);
                }
            }
        }

        /// <summary>
        /// 刷新分组
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshPddSortThread(object obj)
        {
            // An id that converts to 0 does nothing; otherwise the DownloadSort entry is cleared
            // before RefreshPddSort runs.
            int shopId = DataConvert.ToInt(obj);
            if (shopId != 0)
            {
                ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(shopId), "");
                ToolServer.ShopData.RefreshPddSort(shopId);
            }
        }

        /// <summary>
        /// 添加新的店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewShop_Click(object sender, EventArgs e)
        {
            // Raises the change flag even if the user cancels in the presenter, so the next Leave
            // still saves.
            IsChange = true;
            this.Presenter.AddNewShop();
        }

        private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the add button 15 pixels to the right of the label's right edge whenever the
            // top panel resizes.
            this.btnAddNewShop.Left = this.label1.Left + this.label1.Width + 15;
        }


        /// <summary>
        /// 双击提示复制授权链接到剪切板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from building the link or from the clipboard is caught and
                // ignored, so a double-click never shows an error.
                Clipboard.SetDataObject(AuthTokenUrl());
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 生成授权链接
        /// </summary>
        /// <returns></returns>
        private string AuthTokenUrl()
        {
            // The signed message is appkey + path + timestamp. For appkey "7" and time "1000" that
            // is "7/api/v2/shop/auth_partner1000", keyed with appSecret.
            string partner_id = Renrafen.ToolBox.Business.Service.Cache.ShopeeAppInfo.appkey;
            string key = Renrafen.ToolBox.Business.Service.Cache.ShopeeAppInfo.appSecret;
            string time = ConvertDateTimeInt(DateTime.Now).ToString();
            string siginStr = Renrafen.ToolBox.Business.Service.Cache.ShopeeAppInfo.appkey + "/api/v2/shop/auth_partner" + time;

            // The same time string goes into both the signature and the timestamp query parameter,
            // so the two always match.
            string url = string.Format(Renrafen.ToolBox.Business.Service.Cache.ShopeeAppInfo.RequestUrl + @"/api/v2/shop/auth_partner?partner_id={0}&redirect=http://auth.example/Shopee.aspx&timestamp={1}&sign={2}", partner_id, time, HmacSHA256(siginStr, key));
            return url;
        }
        /// <summary>  
        /// 时间转换  
        /// </summary>  
        /// <param name="time"></param>  
        /// <returns></returns>  
        private string ConvertDateTimeInt(System.DateTime time)
        {
            // Both sides are in UTC, so subtracting the epoch from DateTime.Now yields whole seconds
            // since the Unix epoch; the fractional part is truncated by the long cast.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // For example, a time 90.7 seconds after the epoch in UTC returns "90".
            return ((long)(time.ToUniversalTime() - startTime).TotalSeconds).ToString();
        }
        /// <summary>
        /// 对生成的签名进行散列处理（获取token）
        /// </summary>
        /// <param name="message"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static string HmacSHA256(string message, string secret)
        {
            // Both key and message are UTF-8 encoded. The 32-byte HMAC-SHA256 digest becomes a
            // 64-character lowercase hex string.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            // The using block disposes the HMAC instance after the single hash.
            using (var hmacsha256 = new System.Security.Cryptography.HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                string shastring = ByteArrayToHexString(hashmessage);
                return shastring;
            }
        }
        public static string ByteArrayToHexString(byte[] data)
        {
            // Converts each byte to base-16 text.
            StringBuilder stringBuilder = new StringBuilder(data.Length * 3);
            foreach (byte b in data)            
                stringBuilder.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            
            return stringBuilder.ToString().ToLower();
        }

        private void ShopSetView_Leave(object sender, EventArgs e)
        {
            // Saves only when a view, delete, refresh or add happened since the last save; the
            // flag is reset so repeated focus loss does not save again.
            if (IsChange)
            {
                this.Presenter.SaveShop();
                IsChange = false;
                //刷新标识，让其他界面重新获取数据
                ToolServer.ConfigData.SetUserConfig("AppConfig", "shoplist", "shoplistischange", "true");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the base call then disposes child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal splitter whose 55-pixel top panel holds the hint icon, label and add
        /// button, with the read-only, full-row-select grid filling the bottom. Renaming any
        /// column's Name breaks the string lookups in DisplayShops and the click handler.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderManagerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle viewEditStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colRefreshStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle delColStyle = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.pictureBox1 = new DevExpress.XtraEditors.PictureEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddNewShop = new DevExpress.XtraEditors.SimpleButton();
            this.dgvShop = new RenrafenDataGridViewWithCheckBox();
            this.sysImg = new DataGridViewImageColumn();
            this.sysId = new DataGridViewTextBoxColumn();
            this.shopType = new DataGridViewTextBoxColumn();
            this.IsCNSC = new DataGridViewTextBoxColumn();
            this.isSIP = new DataGridViewTextBoxColumn();
            this.siteNo = new DataGridViewTextBoxColumn();
            this.shopAccount = new DataGridViewTextBoxColumn();
            this.shopName = new DataGridViewTextBoxColumn();
            this.colLoginName = new DataGridViewTextBoxColumn();
            this.orderManager = new DataGridViewTextBoxColumn();
            this.appkey = new DataGridViewTextBoxColumn();
            this.awsSecret = new DataGridViewTextBoxColumn();
            this.stateInfo = new DataGridViewTextBoxColumn();
            this.status = new DataGridViewTextBoxColumn();
            this.viewEdit = new DataGridViewTextBoxColumn();
            this.colRefresh = new DataGridViewTextBoxColumn();
            this.delCol = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1.Properties).BeginInit();
            ((ISupportInitialize)this.dgvShop).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnAddNewShop);
            this.splitContainer1.Panel1.SizeChanged += new EventHandler(this.splitContainer1_Panel1_SizeChanged);
            this.splitContainer1.Panel2.Controls.Add(this.dgvShop);
            this.splitContainer1.Size = new Size(950, 600);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.EditValue = global::Renrafen.ToolBox.Business.Properties.Resources.亮灯提示;
            this.pictureBox1.Location = new Point(12, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureBox1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox1.Properties.ShowMenu = false;
            this.pictureBox1.Size = new Size(22, 19);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.DoubleClick += new EventHandler(this.pictureBox1_DoubleClick);
            // 
            // label1
            // 
            this.label1.Location = new Point(40, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(216, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "配置虾皮店铺之后，才可以使用上传功能";
            // 
            // btnAddNewShop
            // 
            this.btnAddNewShop.Location = new Point(280, 11);
            this.btnAddNewShop.Name = "btnAddNewShop";
            this.btnAddNewShop.Size = new Size(113, 34);
            this.btnAddNewShop.TabIndex = 1;
            this.btnAddNewShop.Text = "配置店铺";
            this.btnAddNewShop.Click += new EventHandler(this.btnAddNewShop_Click);
            // 
            // dgvShop
            // 
            this.dgvShop.AllowUserToAddRows = false;
            this.dgvShop.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = SystemColors.Info;
            this.dgvShop.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvShop.BackgroundColor = Color.White;
            this.dgvShop.BorderStyle = BorderStyle.None;
            this.dgvShop.CheckBoxColumnVisible = true;
            this.dgvShop.CheckedChangedWithRowSelected = true;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 9F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvShop.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvShop.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShop.Columns.AddRange(new DataGridViewColumn[] {
                this.sysImg,
                this.sysId,
                this.shopType,
                this.IsCNSC,
                this.isSIP,
                this.siteNo,
                this.shopAccount,
                this.shopName,
                this.colLoginName,
                this.orderManager,
                this.appkey,
                this.awsSecret,
                this.stateInfo,
                this.status,
                this.viewEdit,
                this.colRefresh,
                this.delCol});
            this.dgvShop.DispalyTotalInfo = true;
            this.dgvShop.Dock = DockStyle.Fill;
            this.dgvShop.Location = new Point(0, 0);
            this.dgvShop.Name = "dgvShop";
            this.dgvShop.ReadOnly = true;
            this.dgvShop.RowHeadersWidth = 65;
            this.dgvShop.RowTemplate.Height = 18;
            this.dgvShop.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvShop.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvShop.Size = new Size(950, 541);
            this.dgvShop.TabIndex = 0;
            this.dgvShop.CellContentClick += new DataGridViewCellEventHandler(this.dgvShop_CellContentClick);
            // 
            // sysImg
            // 
            this.sysImg.HeaderText = "";
            this.sysImg.Name = "sysImg";
            this.sysImg.ReadOnly = true;
            this.sysImg.Visible = false;
            this.sysImg.Width = 30;
            // 
            // sysId
            // 
            this.sysId.HeaderText = "编号";
            this.sysId.Name = "sysId";
            this.sysId.ReadOnly = true;
            this.sysId.Width = 60;
            // 
            // shopType
            // 
            this.shopType.HeaderText = "店铺类型";
            this.shopType.Name = "shopType";
            this.shopType.ReadOnly = true;
            this.shopType.Width = 80;
            // 
            // IsCNSC
            // 
            this.IsCNSC.HeaderText = "是否全球";
            this.IsCNSC.Name = "IsCNSC";
            this.IsCNSC.ReadOnly = true;
            this.IsCNSC.Width = 80;
            // 
            // isSIP
            // 
            this.isSIP.HeaderText = "是否SIP";
            this.isSIP.Name = "isSIP";
            this.isSIP.ReadOnly = true;
            this.isSIP.Width = 80;
            // 
            // siteNo
            // 
            this.siteNo.HeaderText = "所属站点";
            this.siteNo.Name = "siteNo";
            this.siteNo.ReadOnly = true;
            this.siteNo.Width = 80;
            // 
            // shopAccount
            // 
            this.shopAccount.HeaderText = "网店账号";
            this.shopAccount.Name = "shopAccount";
            this.shopAccount.ReadOnly = true;
            // 
            // shopName
            // 
            this.shopName.HeaderText = "网店名称";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 120;
            // 
            // colLoginName
            // 
            this.colLoginName.HeaderText = "登录用户名";
            this.colLoginName.Name = "colLoginName";
            this.colLoginName.ReadOnly = true;
            this.colLoginName.Visible = false;
            // 
            // orderManager
            // 
            orderManagerStyle.ForeColor = Color.FromArgb(0, 0, 192);
            orderManagerStyle.SelectionForeColor = Color.White;
            this.orderManager.DefaultCellStyle = orderManagerStyle;
            this.orderManager.HeaderText = "授权方式";
            this.orderManager.Name = "orderManager";
            this.orderManager.ReadOnly = true;
            this.orderManager.Visible = false;
            this.orderManager.Width = 30;
            // 
            // appkey
            // 
            this.appkey.HeaderText = "店铺编号";
            this.appkey.Name = "appkey";
            this.appkey.ReadOnly = true;
            // 
            // awsSecret
            // 
            this.awsSecret.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.awsSecret.HeaderText = "店铺授权码";
            this.awsSecret.MinimumWidth = 100;
            this.awsSecret.Name = "awsSecret";
            this.awsSecret.ReadOnly = true;
            // 
            // stateInfo
            // 
            this.stateInfo.HeaderText = "授权码过期时间";
            this.stateInfo.Name = "stateInfo";
            this.stateInfo.ReadOnly = true;
            this.stateInfo.Width = 130;
            // 
            // status
            // 
            this.status.HeaderText = "店铺状态";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            // 
            // viewEdit
            // 
            viewEditStyle.ForeColor = Color.FromArgb(0, 0, 192);
            viewEditStyle.SelectionForeColor = Color.White;
            this.viewEdit.DefaultCellStyle = viewEditStyle;
            this.viewEdit.HeaderText = "";
            this.viewEdit.Name = "viewEdit";
            this.viewEdit.ReadOnly = true;
            this.viewEdit.Width = 80;
            // 
            // colRefresh
            // 
            colRefreshStyle.ForeColor = Color.FromArgb(0, 0, 192);
            colRefreshStyle.SelectionForeColor = Color.White;
            this.colRefresh.DefaultCellStyle = colRefreshStyle;
            this.colRefresh.HeaderText = "";
            this.colRefresh.Name = "colRefresh";
            this.colRefresh.ReadOnly = true;
            this.colRefresh.Width = 80;
            // 
            // delCol
            // 
            delColStyle.ForeColor = Color.FromArgb(0, 0, 192);
            delColStyle.SelectionForeColor = Color.White;
            this.delCol.DefaultCellStyle = delColStyle;
            this.delCol.HeaderText = "";
            this.delCol.Name = "delCol";
            this.delCol.ReadOnly = true;
            this.delCol.Width = 50;
            // 
            // ShopSetView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ShopSetView";
            this.Size = new Size(950, 600);
            this.Leave += new EventHandler(this.ShopSetView_Leave);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1.Properties).EndInit();
            ((ISupportInitialize)this.dgvShop).EndInit();
            this.ResumeLayout(false);
        }

    }
}
