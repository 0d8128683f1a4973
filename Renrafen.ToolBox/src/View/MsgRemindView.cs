/*
 * Shows a small always-on-top window in the bottom-right corner of the primary screen's working
 * area, listing new message titles. Clicking a title marks that message read through the
 * presenter, asks for its detail view and hides the window. The window is reused: a user close
 * only hides it, and each ShowMsg call refills and repositions it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 新消息提醒：屏幕右下角列出新消息标题，单击查看详细
    /// </summary>
    internal class MsgRemindView : XtraForm, IMsgRemindView
    {
        private ListBox lstMsg;

        public MsgRemindView()
        {
            Text = "新消息";
            ClientSize = new System.Drawing.Size(280, 160);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;

            lstMsg = new ListBox();
            // Items are Sys_msg objects, and the list shows their Title property.
            lstMsg.DisplayMember = "Title";
            lstMsg.Dock = DockStyle.Fill;
            lstMsg.Click += new System.EventHandler(lstMsg_Click);
            Controls.Add(lstMsg);
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Only a user close is turned into hiding; closes for other reasons go through
                // normally.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public IMsgRemindPresenter Presenter { get; set; }

        public void ShowMsg(IList<Sys_msg> msgList)
        {
            // A null or empty list leaves the window as it is, hidden or showing the previous
            // messages.
            if (msgList == null || msgList.Count <= 0)
            {
                return;
            }
            lstMsg.Items.Clear();
            foreach (Sys_msg msg in msgList)
            {
                lstMsg.Items.Add(msg);
            }
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The position is worked out from the current size each time, so the window sits flush
            // with the bottom-right corner.
            Location = new System.Drawing.Point(area.Right - Width, area.Bottom - Height);
            if (!Visible)
            {
                Show();
            }
        }

        private void lstMsg_Click(object sender, System.EventArgs e)
        {
            Sys_msg msg = lstMsg.SelectedItem as Sys_msg;
            if (msg == null)
            {
                return;
            }
            Presenter.OnReadMsg(msg);
            // The detail view is asked for by the message id converted to a string.
            Presenter.OnViewMsgDetail(DataConvert.ToString(msg.Id));
            Hide();
        }
    }
}
