/*
 * Hosts the main window: a menu whose items forward to the presenter, a tab control with one page
 * per tool view, and a status strip showing version, shop expiry dates and rotating messages. Each
 * tool page stores its tool code in the page Name and its ToolViewBase in Tag. GetPage finds pages
 * by that code, case-insensitively, and opening, fetching and closing tools all go through it. The
 * _exiting flag links the Exit menu, CloseToolView and FormClosing, so exit is confirmed only once
 * and the "all pages closed" notice is not sent during shutdown. Polled messages replace the
 * rotation list, and a timer cycles through them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 主窗体：菜单、工具页（每个工具一页）、底部的消息区
    /// </summary>
    internal class MainView : DevExpress.XtraEditors.XtraForm, IMainView, IViewBase
    {
        /// <summary>
        /// Base of the window caption; Initial appends the version and the logged-in user name to
        /// it.
        /// </summary>
        private const string TITLE = "虾皮上货助理";

        private MenuStrip menuMain;
        private TabControl tabTools;
        private StatusStrip statusMsg;
        private ToolStripStatusLabel lblMsg;
        private ToolStripStatusLabel lblVer;
        private ToolStripStatusLabel lblDeadLines;
        private Timer timerMsg;

        /// <summary>
        /// 消息区轮流显示的消息：内容与标题
        /// </summary>
        private List<KeyValuePair<string, string>> _msgs = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Running count of messages shown. ShowNextMsg takes it modulo the list size, so it never
        /// runs out of range. MsgPollingInitial resets it to 0 whenever a new list arrives.
        /// </summary>
        private int _msgIndex = 0;

        /// <summary>
        /// Set once exit is under way, either from the Exit menu or from a confirmed FormClosing.
        /// While it is set, FormClosing skips the presenter's confirmation and CloseToolView does
        /// not report that all pages are closed.
        /// </summary>
        private bool _exiting = false;

        public IMainPresenter Presenter { get; set; }

        public MainView()
        {
            Text = TITLE;
            ClientSize = new Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;

            menuMain = new MenuStrip();
            ToolStripMenuItem menuSys = new ToolStripMenuItem("系统");
            menuSys.DropDownItems.Add(MenuItem("起始页", delegate { Presenter.OnOpenStartPage(); }));
            menuSys.DropDownItems.Add(MenuItem("网店管理", delegate { Presenter.OnOpenShopSet(); }));
            menuSys.DropDownItems.Add(MenuItem("设置", delegate { Presenter.OnSet(); }));
            menuSys.DropDownItems.Add(MenuItem("换肤", delegate { Presenter.OnChangeSkin(); }));
            menuSys.DropDownItems.Add(MenuItem("修改密码", delegate { Presenter.OnChangePwd(); }));
            menuSys.DropDownItems.Add(new ToolStripSeparator());
            menuSys.DropDownItems.Add(MenuItem("关闭当前页", delegate { CloseCurrentTool(); }));
            // _exiting is set before Close so FormClosing does not ask the presenter a second
            // time; it goes straight to closing every tool.
            menuSys.DropDownItems.Add(MenuItem("退出", delegate { Presenter.OnEixt(false); _exiting = true; Close(); }));
            ToolStripMenuItem menuMsg = MenuItem("消息", delegate { Presenter.OnViewMsg(); });
            ToolStripMenuItem menuHelp = new ToolStripMenuItem("帮助");
            menuHelp.DropDownItems.Add(MenuItem("使用帮助", delegate { Presenter.OnHelp(); }));
            menuHelp.DropDownItems.Add(MenuItem("意见反馈", delegate { Presenter.OnAsk(); }));
            menuHelp.DropDownItems.Add(MenuItem("访问官网", delegate { Presenter.OnLinkToRenrafen(); }));
            menuHelp.DropDownItems.Add(MenuItem("关于", delegate { Presenter.OnAbout(); }));
            menuMain.Items.AddRange(new ToolStripItem[] { menuSys, menuMsg, menuHelp });

            tabTools = new TabControl();
            tabTools.Dock = DockStyle.Fill;

            statusMsg = new StatusStrip();
            lblMsg = new ToolStripStatusLabel();
            // Spring makes the message label take the leftover width, which pushes the deadline
            // and version labels to the right end.
            lblMsg.Spring = true;
            lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            lblMsg.IsLink = true;
            lblMsg.Click += delegate { Presenter.OnViewMsg(); };
            lblVer = new ToolStripStatusLabel();
            lblDeadLines = new ToolStripStatusLabel();
            statusMsg.Items.AddRange(new ToolStripItem[] { lblMsg, lblDeadLines, lblVer });

            timerMsg = new Timer();
            // Rotates messages every 5 seconds. Only MsgPollingInitial turns the timer on, and
            // only when there is more than one message.
            timerMsg.Interval = 5000;
            timerMsg.Tick += new EventHandler(timerMsg_Tick);

            // The Fill control is added first. Docking lays out the later-added menu and status
            // strip before it, so the tab control gets only the space left between them.
            Controls.Add(tabTools);
            Controls.Add(statusMsg);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;
            FormClosing += new FormClosingEventHandler(MainView_FormClosing);
        }

        /// <summary>
        /// Builds a menu item with its click handler attached, so each menu line above stays a
        /// single call.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        #region IMainView 成员

        /// <summary>
        /// The title gets " V" plus the version only when a version is given; for version 2.1 it
        /// becomes TITLE + " V2.1 - " + the user name. The version label joins code, version and
        /// the optional date flag with spaces, treating null as empty.
        /// </summary>
        public void Initial(string sysCode, string sysVer, string skinBackFile, string dateFlag, int maxMsgNoReadCount)
        {
            Text = TITLE + (string.IsNullOrEmpty(sysVer) ? string.Empty : " V" + sysVer) + " - " + CurrentLoginUser.UserName;
            lblVer.Text = (sysCode ?? string.Empty) + " " + (sysVer ?? string.Empty) + (string.IsNullOrEmpty(dateFlag) ? string.Empty : " " + dateFlag);
            Image back = null;
            // The skin image is loaded only when the file exists. A file that exists but cannot be
            // read is logged, and the menu keeps no background image.
            if (!string.IsNullOrEmpty(skinBackFile) && File.Exists(skinBackFile))
            {
                try
                {
                    back = Image.FromFile(skinBackFile);
                }
                catch (Exception ex)
                {
                    // 读不出的皮肤图：保持默认皮肤
                    Log.WriteLog(ex);
                }
            }
            // back is null when there is no usable file, which also clears any background set by
            // an earlier call.
            menuMain.BackgroundImage = back;
            List<string> deadLines = new List<string>();
            // Each deadline is shown as its key followed by the date in yyyy-MM-dd form. The
            // entries are joined with a full-width comma, and an empty result clears the label.
            foreach (KeyValuePair<string, DateTime> deadLine in Presenter.OnGetShopDeadLines())
            {
                deadLines.Add(deadLine.Key + " " + deadLine.Value.ToString("yyyy-MM-dd"));
            }
            lblDeadLines.Text = deadLines.Count == 0 ? string.Empty : "店铺订购到期：" + string.Join("，", deadLines);
            // With zero unread messages the label is left untouched, so any rotating message text
            // stays.
            if (maxMsgNoReadCount > 0)
            {
                lblMsg.Text = "您有" + maxMsgNoReadCount + "条未读消息";
            }
        }

        public void ShowUseDialog()
        {
            ShowDialog();
        }

        /// <summary>
        /// args is not used here. When no page has this code, nothing happens; adding pages is done
        /// through AddToolView.
        /// </summary>
        public void DisplayPage(string toolCode, string[] args)
        {
            TabPage page = GetPage(toolCode);
            if (page != null)
            {
                tabTools.SelectedTab = page;
            }
        }

        /// <summary>
        /// The tool may veto closing: CloseTool(false, ...) runs first, and a true cancelClose
        /// leaves the page open. Otherwise the page is removed, the tool view is closed and the
        /// page is disposed.
        /// </summary>
        public void CloseToolView(string toolCode)
        {
            TabPage page = GetPage(toolCode);
            if (page == null)
            {
                return;
            }
            ToolViewBase toolView = (ToolViewBase)page.Tag;
            bool cancelClose;
            toolView.CloseTool(false, out cancelClose);
            if (cancelClose)
            {
                return;
            }
            // When only this page remains, the selection is cleared before the page is removed.
            if (tabTools.TabPages.Count == 1)
            {
                tabTools.SelectedIndex = -1;
            }
            tabTools.TabPages.Remove(page);
            toolView.Close();
            page.Dispose();
            // The presenter hears about the last page closing only outside of application exit.
            if (tabTools.TabPages.Count == 0 && !_exiting)
            {
                Presenter.OnAllToolPageClosed();
            }
        }

        /// <summary>
        /// args is not used; the result is the view in the matching page's Tag, or null when no
        /// page matches.
        /// </summary>
        public ToolViewBase GetToolView(string toolCode, string[] args)
        {
            TabPage page = GetPage(toolCode);
            return page == null ? null : (ToolViewBase)page.Tag;
        }

        /// <summary>
        /// A null view is ignored. The page Name is set to the tool's Code so GetPage can find it
        /// later. Codes are not checked for duplicates; GetPage returns the first matching page.
        /// </summary>
        public void AddToolView(ToolViewBase toolView, bool setFocus)
        {
            if (toolView == null)
            {
                return;
            }
            TabPage page = new TabPage(toolView.Caption);
            page.Name = toolView.Code;
            page.Tag = toolView;
            toolView.Dock = DockStyle.Fill;
            page.Controls.Add(toolView);
            tabTools.TabPages.Add(page);
            if (setFocus)
            {
                tabTools.SelectedTab = page;
            }
        }

        public ToolViewBase GetCurrentTool()
        {
            TabPage page = tabTools.SelectedTab;
            return page == null ? null : (ToolViewBase)page.Tag;
        }

        /// <summary>
        /// 轮询到的消息在底部消息区轮流显示
        /// </summary>
        public void MsgPollingInitial(IDictionary<string, string> msgDic)
        {
            // When called off the UI thread, the call is queued onto the UI thread with
            // BeginInvoke and returns at once without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { MsgPollingInitial(msgDic); }));
                return;
            }
            // The dictionary is copied into a list so messages can be reached by index. The
            // rotation restarts from the first message.
            _msgs = new List<KeyValuePair<string, string>>(msgDic);
            _msgIndex = 0;
            ShowNextMsg();
            // With three messages, the first shows at once and ticks then show 2, 3, 1, and so on.
            // With one message it stays put. With none, the label keeps its previous text.
            timerMsg.Enabled = _msgs.Count > 1;
        }

        #endregion

        /// <summary>
        /// Linear search over the pages; returns the first page whose Name equals the code ignoring
        /// case, or null.
        /// </summary>
        private TabPage GetPage(string toolCode)
        {
            foreach (TabPage page in tabTools.TabPages)
            {
                if (string.Equals(page.Name, toolCode, StringComparison.OrdinalIgnoreCase))
                {
                    return page;
                }
            }
            return null;
        }

        private void CloseCurrentTool()
        {
            ToolViewBase toolView = GetCurrentTool();
            if (toolView != null)
            {
                CloseToolView(toolView.Code);
            }
        }

        private void ShowNextMsg()
        {
            if (_msgs.Count == 0)
            {
                return;
            }
            // The modulo keeps the index in range: with 3 messages and _msgIndex at 4, message 1
            // (zero-based) is shown.
            KeyValuePair<string, string> msg = _msgs[_msgIndex % _msgs.Count];
            lblMsg.Text = "【" + msg.Value + "】" + msg.Key;
            _msgIndex++;
        }

        private void timerMsg_Tick(object sender, EventArgs e)
        {
            ShowNextMsg();
        }

        /// <summary>
        /// 退出：由 presenter 确认，再让每个工具做退出前的关闭
        /// </summary>
        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A result of 0 lets the window close and any other value cancels. If the presenter
            // throws, the error is logged and result stays 0, so the window still closes.
            int result = 0;
            try
            {
                if (!_exiting)
                {
                    result = Presenter.OnEixt(true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            if (result != 0)
            {
                e.Cancel = true;
                return;
            }
            // Stops message rotation and marks the exit before the tools are shut down.
            _exiting = true;
            timerMsg.Enabled = false;
            // Every tool gets CloseTool(true, ...); its cancelClose is ignored here. Each call is
            // wrapped on its own so one failing tool does not stop the others from closing.
            foreach (TabPage page in tabTools.TabPages)
            {
                bool cancelClose;
                try
                {
                    ((ToolViewBase)page.Tag).CloseTool(true, out cancelClose);
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }
            }
        }
    }
}
