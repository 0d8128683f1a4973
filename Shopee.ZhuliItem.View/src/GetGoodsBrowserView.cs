/*
 * Runs a dialog that collects goods sent from a browser to a local HTTP listener and lets the user
 * choose which ones to return. On load the grid is rebuilt, and a background thread starts Run on
 * port 9000 unless some TCP listener already holds that port. Run handles one request at a time; a
 * POST whose UserName matches the logged-in user and whose URL contains LinkAdd passes its Content
 * to InsertDgv, which adds a row on the UI thread and records the item in CatchItemList and its
 * link in CatchUrl. OK narrows both fields to the chosen rows, and OK, Cancel and closing the form
 * all stop the listener.
 */
using System;
using System.Net;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Controls;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    public class GetGoodsBrowserView : XtraForm
    {
        /// <summary>
        /// Loop flag for Run; being static, it is shared by every instance of this dialog. Load
        /// sets it true, and Cancel and FormClosing set it false so the loop exits instead of
        /// waiting for another request.
        /// </summary>
        private static bool RunOrStop = true;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LinkLabel linkLabel1;
        private LabelControl labelControl6;
        public RenrafenDataGridViewWithCheckBox dgvOrderList;

        public GetGoodsBrowserView()
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
        }

        /// <summary>
        /// Stops and replaces the listener first, so Run adds its prefix to a fresh instance.
        /// </summary>
        private void GetGoodsBrowserView_Load(object sender, EventArgs e)
        {
            this.InitDgv();
            RunOrStop = true;
            CatchUrl = "";
            listerner.Stop();
            listerner = new HttpListener();

            // Run blocks until its loop ends, so it gets its own thread. PortInUse reports 9000 as
            // busy if any process on the machine is listening on it.
            int port = 9000;
            ThreadStart start = new ThreadStart(() =>
                {
                    if (!PortInUse(port))
                    {
                        Run("http://localhost:" + port + "/web/");
                    }
                    else
                    {
                        listerner.Stop();
                        listerner = new HttpListener();
                        // This message box is shown from the worker thread, not the UI thread.
                        XtraMessageBox.Show("监听开启失败, 端口被占用, 请重启当前窗口");
                    }
                });
            new Thread(start).Start();
        }

        /// <summary>
        /// Clears the columns first so a repeated load does not duplicate them. InsertDgv fills
        /// cells by the names given here.
        /// </summary>
        private void InitDgv()
        {
            this.dgvOrderList.Columns.Clear();
            this.dgvOrderList.AddCheckBoxColumn();
            this.dgvOrderList.CheckBoxColumnVisible = true;

            this.dgvOrderList.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colProductName",
                HeaderText = "商品名称",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            this.dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colGoodsID",
                HeaderText = "商品货号",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
        }

        /// <summary>
        /// Content is wrapped as the value of a result member before it is deserialized. Payloads
        /// that yield null or have no goodInfo are ignored, and parse errors are only written to
        /// the log.
        /// </summary>
        private void InsertDgv(string json)
        {
            try
            {
                InvokeHandler method = null;
                GetPddItemFromUrlResponse jsonModel = Newtonsoft.Json.JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>(string.Concat(new object[]
                            {
                                "{\"result\":",
                                    json,
                                "}"
                            }));
                if (jsonModel != null && jsonModel.goodInfo != null)
                {
                    if (method == null)
                    {
                        method = () =>
                                {
                                    // The goods link is the duplicate key: CatchUrl holds one link
                                    // per line, and a link already in it is not added a second
                                    // time.
                                    string str = "https://mobile.yangkeduo.com/goods.html?goods_id=" + jsonModel.goodInfo.goodsID;
                                    if (!this.CatchUrl.Contains(str))
                                    {
                                        this.CatchItemList.Add(jsonModel);
                                        this.CatchUrl += str + Environment.NewLine;


                                        int index = 0;
                                        // The row Tag stores the link so that btnOk_Click can
                                        // rebuild CatchUrl from the rows the user chose.
                                        index = this.dgvOrderList.Rows.Add();
                                        DataGridViewRow newGoodRow = this.dgvOrderList.Rows[index];
                                        newGoodRow.Tag = str;
                                        newGoodRow.Cells["colProductName"].Value = jsonModel.goodInfo.goods_name;
                                        newGoodRow.Cells["colGoodsID"].Value = jsonModel.goodInfo.goodsID;
                                        this.dgvOrderList.SortRowHeaderIndex();

                                        // Clears the selection of the first row, because
                                        // btnOk_Click treats any selected rows as the user's
                                        // choice.
                                        this.dgvOrderList.Rows[0].Selected = false;
                                    }
                                };
                    }
                    // Invoke runs the row work on the UI thread and blocks the listener thread
                    // until it finishes. This is needed because Run calls InsertDgv from its
                    // background thread.
                    this.Invoke(method);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加商品出错" + Environment.NewLine + ex.Message);
            }
        }

        #region 开启监听的函数

        #region 端口是否被占用
        // 端口是否被占用
        public static bool PortInUse(int port)
        {
            bool inUse = false;

            // Scans the TCP listeners active on this machine for the port. It returns false when
            // no listener matches, including when the list is empty.
            System.Net.NetworkInformation.IPGlobalProperties ipProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            System.Net.IPEndPoint[] ipEndPoints = ipProperties.GetActiveTcpListeners();

            foreach (System.Net.IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            return inUse;
        }
        #endregion

        /// <summary>
        /// Blocks the calling thread. It registers the prefix, starts listening and serves one
        /// request per pass until RunOrStop is cleared or the listener stops. Every reply has
        /// status 200 and a JSON ResponseData body, and its code and msg fields carry the outcome.
        /// </summary>
        public void Run(string url)
        {
            listerner.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            listerner.Prefixes.Add(url);
            listerner.Start();
            // One ResponseData is used for all requests; the POST and GET branches overwrite its
            // fields before each reply.
            ResponseData data = new ResponseData();
            try
            {
                while (RunOrStop && listerner.IsListening)
                {
                    HttpListenerContext ctx = listerner.GetContext();
                    ctx.Response.StatusCode = 200;
                    Dictionary<string, string> diclist = new Dictionary<string, string>();
                    string postString = "";
                    if (ctx.Request.HttpMethod == "POST")
                    {
                        Stream stream = ctx.Request.InputStream;
                        StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
                        postString = streamReader.ReadToEnd();
                        // A POST starts out as a success that echoes the raw body in data. msg is
                        // changed to a fail text when the body cannot be handled or the user name
                        // differs.
                        data.code = 0;
                        data.msg = "success";
                        data.data = postString;
                        try
                        {
                            // An empty body deserializes to null, so the indexing below throws. A
                            // JSON array makes the cast throw. In both cases the catch sets msg to
                            // fail.
                            JObject jsontostr = (JObject)JsonConvert.DeserializeObject(postString);
                            string UserName = DataConvert.ToString(jsontostr["UserName"]);
                            if (UserName == Renrafen.ToolBox.Common.CurrentLoginUser.UserName)
                            {
                                // The route is picked by a case-insensitive substring of RawUrl,
                                // so /web/LinkAdd and /web/linkadd both match.
                                if (ctx.Request.RawUrl.IndexOf("LinkAdd", StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    LinkMarkItemParms LinkMarkItemData = JsonConvert.DeserializeObject<LinkMarkItemParms>(postString);
                                    // Content is added only when Method is empty. A body with any
                                    // Method set still gets the success reply but adds nothing.
                                    if (string.IsNullOrEmpty(LinkMarkItemData.Method) && !string.IsNullOrEmpty(LinkMarkItemData.Content))
                                    {
                                        this.InsertDgv(LinkMarkItemData.Content);
                                    }
                                }
                                else if (ctx.Request.RawUrl.IndexOf("LinkEnable", StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                }
                            }
                            else
                            {
                                data.msg = "fail:用户名错误";
                            }
                        }
                        catch (Exception)
                        {
                            data.msg = "fail";
                        }
                    }
                    else if (ctx.Request.HttpMethod == "GET")
                    {
                        // Each query value is turned into bytes with the request's content
                        // encoding and then decoded as UTF-8. Null keys are skipped. Every GET is
                        // answered with code 419.
                        foreach (string k in ctx.Request.QueryString.Keys)
                        {
                            if (k != null)
                            {
                                byte[] bytes = ctx.Request.ContentEncoding.GetBytes(ctx.Request.QueryString[k]);
                                string str = System.Text.Encoding.UTF8.GetString(bytes);
                                diclist[k] = str;
                            }
                        }
                        data.code = 419;
                        data.msg = "不支持GET请求";
                        data.data = "";
                    }
                    // Closing the writer flushes the JSON into the output stream before
                    // Response.Close ends the request.
                    using (var writer = new StreamWriter(ctx.Response.OutputStream))
                    {
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.Headers["content-type"] = "application/json";
                        ctx.Response.ContentEncoding = System.Text.Encoding.UTF8;
                        var result = JsonConvert.SerializeObject(data);
                        writer.Write(result);
                        writer.Close();
                        ctx.Response.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when the loop ends or when an exception escapes it, for example when another
            // thread stops the listener while GetContext is waiting.
            if (listerner.IsListening)
            {
                listerner.Stop();
            }
        }

        /// <summary>
        /// Reply body sent to the browser: code 0 means success, and a GET gets 419.
        /// </summary>
        public class ResponseData
        {
            public int code { get; set; }//code=0为成功
            public string msg { get; set; }
            public object data { get; set; }
        }
        /// <summary>
        /// Shape of a POST body; Run reads Method and Content from it and reads UserName
        /// separately.
        /// </summary>
        public class LinkMarkItemParms
        {
            public string Method { get; set; }
            public string Source { get; set; }
            public int SysId { get; set; }
            public int TypeId { get; set; }
            public string TypeName { get; set; }
            public string UserName { get; set; }
            public string GoodsId { get; set; }
            public string GoodsName { get; set; }
            public string GoodsLink { get; set; }
            public string ImgPath { get; set; }
            public int Hour { get; set; }
            public string Content { get; set; }
        }

        #endregion

        /// <summary>
        /// Items added by InsertDgv; btnOk_Click replaces this list with only the items for the
        /// chosen rows.
        /// </summary>
        public IList<GetPddItemFromUrlResponse> CatchItemList = new List<GetPddItemFromUrlResponse>();
        /// <summary>
        /// Goods links separated by newlines. While collecting, it serves as the duplicate check;
        /// after OK, it lists the chosen links, each ending in CRLF.
        /// </summary>
        public string CatchUrl = string.Empty;
        /// <summary>
        /// Replaced by a new instance after each stop, so the next Load starts with a listener that
        /// has no prefixes.
        /// </summary>
        private HttpListener listerner = new HttpListener();

        private delegate void InvokeHandler();
        /// <summary>
        /// Clears the flag before stopping so the Run loop does not take another request. Close
        /// then runs FormClosing, which stops the listener again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RunOrStop = false;

            if (listerner.IsListening)
            {
                listerner.Stop();
                listerner = new HttpListener();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Selected rows take priority over all rows. With 2 of 5 rows selected, CatchUrl gets only
        /// those 2 links; with none selected, it gets all 5. Tags without http are skipped.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            CatchUrl = "";
            if (this.dgvOrderList.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dr in this.dgvOrderList.SelectedRows)
                {
                    string url = DataConvert.ToString(dr.Tag);
                    if (url.IndexOf("http") >= 0)
                    {
                        CatchUrl += url + "\r\n";
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow dr in this.dgvOrderList.Rows)
                {
                    string url = DataConvert.ToString(dr.Tag);
                    if (url.IndexOf("http") >= 0)
                    {
                        CatchUrl += url + "\r\n";
                    }
                }
            }

            IList<GetPddItemFromUrlResponse> resultResponseList = new List<GetPddItemFromUrlResponse>();
            foreach (GetPddItemFromUrlResponse obj in this.CatchItemList)
            {
                // goodInfo is non-null here because InsertDgv adds only items that have it.
                if (CatchUrl.Contains(obj.goodInfo.goodsID))
                {
                    resultResponseList.Add(obj);
                }
            }
            this.CatchItemList = resultResponseList;

            if (listerner.IsListening)
            {
                listerner.Stop();
                listerner = new HttpListener();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UrlUtil.OpenUrlUseDefaultBrowser("http://www.help-portal.example/help/5582.html");
        }

        /// <summary>
        /// Runs on every close, including after OK or Cancel, so the listener is stopped however
        /// the dialog ends.
        /// </summary>
        private void GetGoodsBrowserView_FormClosing(object sender, FormClosingEventArgs e)
        {
            RunOrStop = false;
            listerner.Stop();
            listerner = new HttpListener();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel is also the form's CancelButton, so Esc clicks it. The grid is read-only with
        /// full-row selection, and btnOk_Click relies on that for SelectedRows.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.linkLabel1 = new LinkLabel();
            this.labelControl6 = new LabelControl();
            this.dgvOrderList = new RenrafenDataGridViewWithCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(678, 463);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(595, 463);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 56;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(402, 18);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(55, 14);
            this.linkLabel1.TabIndex = 128;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "使用帮助";
            this.linkLabel1.VisitedLinkColor = Color.Blue;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            this.labelControl6.Appearance.ForeColor = Color.DarkViolet;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new Point(12, 18);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(382, 14);
            this.labelControl6.TabIndex = 129;
            this.labelControl6.Text = "请使用用手官网插件在浏览器获取链接, 建议分批次每次获取约50个商品";

            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvOrderList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvOrderList.BackgroundColor = SystemColors.Window;
            this.dgvOrderList.BorderStyle = BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            this.dgvOrderList.CheckedChangedWithRowSelected = true;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Tahoma", 9F);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.DispalyTotalInfo = true;
            this.dgvOrderList.Location = new Point(11, 40);
            this.dgvOrderList.Margin = new Padding(2);
            this.dgvOrderList.MinimumSize = new Size(298, 122);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 50;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvOrderList.ScrollBars = ScrollBars.Vertical;
            this.dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new Size(742, 409);
            this.dgvOrderList.TabIndex = 130;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(765, 503);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "GetGoodsBrowserView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "获取商品";
            this.FormClosing += new FormClosingEventHandler(this.GetGoodsBrowserView_FormClosing);
            this.Load += new EventHandler(this.GetGoodsBrowserView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
