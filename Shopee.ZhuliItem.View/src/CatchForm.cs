/*
 * Hosts one shared form whose embedded web browser signs in to a marketplace and then loads
 * product pages so page script can read product data. openView or GetView create the single
 * instance, and showing it runs the Load handler, which builds the browser, opens the sign-in page
 * and hooks DocumentCompleted. Callers set url and call LoadRequest, then SendRequest. SendRequest
 * waits on the UI thread for LoadCompleted and invokes the page's getFun script. The page reports
 * back through the Callback methods, which fill product_base_info, product_detail_info and fail.
 */
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 抓取1688商品信息窗
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CatchForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The single shared instance. It is created lazily by openView or GetView and cleared in
        /// FormClosed, so the next call builds a fresh form.
        /// </summary>
        private static CatchForm view = null;

        /// <summary>
        /// Created only in the Load handler, so it stays null until the form has been shown;
        /// LoadRequest and RunTask both depend on it.
        /// </summary>
        private WebBrowser _webBrowser;

        private System.ComponentModel.IContainer components = null;

        private Panel WebView;

        //打开抓取窗口
        public static void openView()
        {
            if (view == null)
            {
                view = new CatchForm();
            }
            view.Show();
        }

        //获取抓取窗口实例
        public static CatchForm GetView()
        {
            if (view == null)
            {
                view = new CatchForm();
            }
            return view;
        }

        public string url { get; set; }

        //抓取返回结果
        public string product_base_info { get; set; }
        public string product_detail_info { get; set; }
        public string fail { get; set; }


        //是否登陆完成
        public static bool LoginCompleted { get; set; }

        //判断是否加载完成,加载完成后才加载数据
        private bool LoadCompleted { get; set; }


        /// <summary>
        /// 发送抓取请求
        /// </summary>
        public void SendRequest()
        {
            // Task here is Renrafen's own Task type, not System.Threading.Tasks; BeginInvoke queues it
            // on the UI thread, so RunTask runs there and touches the browser directly.
            Task db_Task = new Task(RunTask);
            
            //启动这个线程的方式与启动上面两个线程不同，并不是调用start方法
            this.BeginInvoke(db_Task);
        }

        /// <summary>
        /// 请求抓取html
        /// </summary>
        public void LoadRequest()
        {
            // Clearing both values before navigating lets callers poll product_base_info for a new
            // value. It also makes RunTask wait for this navigation's DocumentCompleted rather
            // than an earlier one.
            product_base_info = "";
            LoadCompleted = false;
            _webBrowser.Navigate(url);
        }

        /// <summary>
        /// 运行JS
        /// </summary>
        private void RunTask()
        {
            try
            {
                //判断页面是否加载完成
                while (!LoadCompleted)
                {
                    // DoEvents keeps messages flowing on the blocked UI thread so
                    // DocumentCompleted can fire and set the flag; each pass then waits 500 ms.
                    Application.DoEvents();
                    Thread.Sleep(500);
                }
                // Results arrive only if the page's script later calls the Callback methods on
                // this form.
                _webBrowser.Document.InvokeScript("getFun", new object[] { this.url, "1", 0 });
            }
            catch(Exception ex)
            {
                Log.WriteLog(ex.Message);
            }
        }

        //关闭抓取弹框
        public void CloseView()
        {
            Task db_Task = new Task(TaskCloseView);

            //启动这个线程的方式与启动上面两个线程不同，并不是调用start方法
            this.BeginInvoke(db_Task);
        }
        private void TaskCloseView()
        {
            if(view != null)
            {
                // Closes the shared instance rather than this, which raises FormClosed and clears
                // view.
                view.Close();
            }
           
        }


        public CatchForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the Manual start position and
            // the form opens centered instead of at (-1000, -1000).
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = (Icon)ToolServer.ToolBoxIcon;

            LoadCompleted = false;

          
        }

        
        public void Hide()
        {
            // The form stays shown, so its browser keeps loading pages and running script, but it
            // is moved to negative coordinates, away from the usual desktop area.
            this.Location = new Point(-1100, -1100);
        }

        private void CatchForm_Load(object sender, EventArgs e)
        {
            LoadBrower();
        }

        //页面加载
        private void LoadBrower()
        {

            _webBrowser = new WebBrowser();

            _webBrowser.Navigate("https://login.1688.com/member/signin.htm?Done=https%3A%2F%2Fwork.1688.com%2Fhome%2Fbuyer.htm");

            _webBrowser.Dock = DockStyle.Fill;
            _webBrowser.ScriptErrorsSuppressed = true;
            // Page script reaches this form's public methods through window.external, which needs
            // the class's ComVisible attribute.
            _webBrowser.ObjectForScripting = this;
            _webBrowser.DocumentCompleted += _webBrowser_DocumentCompleted;
            this.WebView.Controls.Add(_webBrowser);
        }

        //页面加载完成
        private void _webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Set for every completed document, whatever its address.
            LoadCompleted = true;

            string url = e.Url.ToString();
            // Reaching the buyer home page, the sign-in redirect target, on a non-login host marks
            // sign-in as done; this class only ever sets the flag to true.
            if (!url.Contains("login.") && url.Contains("work.1688.com/home/buyer.htm"))
            {
                LoginCompleted = true;
            }


            // 设置窗体位置
            if(url.Contains("member/signin.htm"))
            {
                this.CenterToScreen();
            }
            else if (url.Contains("login.taobao.com/member/login.jhtml"))
            {
                this.CenterToScreen();

                // Pumps messages for 5 s inside this handler, so further browser events can run
                // before it returns.
                Delay(5000);
            }


            // 获取商品信息
            if(url.Contains("detail.1688.com/offer/"))
            {
                // A product detail address is stored as provisional base info; a later
                // CallbackProductInfo call overwrites it.
                product_base_info = url;
            }
        }

        public void Delay(int mm)
        {
            DateTime current = DateTime.Now;
            // With start time t, the loop runs while t + mm ms is still later than now, so
            // Delay(5000) spins for about 5 s without sleeping.
            while (current.AddMilliseconds(mm) > DateTime.Now)
            {
               System.Windows.Forms.Application.DoEvents();
            }
        }


        // 抓取商品信息js回调函数通知出窗口
        public void CallbackProductInfo(string msg)
        {
            product_base_info = msg;
        }
        // 抓取商品信息js回调函数通知出窗口
        public void CallbackProductDetail(string msg)
        {
            product_detail_info = msg;
        }
        // 抓取商品信息js回调函数通知出窗口
        public void CallbackFail(string msg)
        {
            fail = msg;
        }

       
        private void CatchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes and forgets the shared instance so the next openView or GetView call builds
            // a new form and browser.
            view.Dispose();
            view = null;
        }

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
            this.WebView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // WebView
            // 
            this.WebView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebView.Location = new System.Drawing.Point(0, 0);
            this.WebView.Name = "WebView";
            this.WebView.Size = new System.Drawing.Size(1075, 675);
            this.WebView.TabIndex = 0;
            // 
            // CatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1075, 675);
            this.Controls.Add(this.WebView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Location = new System.Drawing.Point(-1000, -1000);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "抓取1688商品登陆账号";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CatchForm_FormClosed);
            this.Load += new System.EventHandler(this.CatchForm_Load);
            this.ResumeLayout(false);
        }
    }
}
