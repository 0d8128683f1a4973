/*
 * Lists messages in a details ListView split into a "new" group and a "history" group, shows the
 * content of the selected message, and deletes selected messages. ShowView rebuilds both groups
 * and preselects the items whose id matches the given string. Selecting exactly one item marks it
 * read through the presenter and updates its status column. The form is kept between showings: a
 * user close only hides it, and every close notifies the presenter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 消息：最新与历史两个列表，选中一条显示内容并标为已读
    /// </summary>
    internal class MsgView : XtraForm, IMsgView
    {
        private ListView lvMsg;
        private TextBox txtContent;
        private SimpleButton btnDel;

        public MsgView()
        {
            Text = "消息";
            ClientSize = new System.Drawing.Size(560, 400);
            StartPosition = FormStartPosition.CenterScreen;

            lvMsg = new ListView();
            lvMsg.View = System.Windows.Forms.View.Details;
            lvMsg.FullRowSelect = true;
            // Keeps the selected row highlighted while focus is in the content box.
            lvMsg.HideSelection = false;
            lvMsg.Columns.Add("标题", 330);
            lvMsg.Columns.Add("时间", 140);
            lvMsg.Columns.Add("状态", 60);
            // These group keys are what ShowView uses to put unread messages under "new" and read
            // ones under "history".
            lvMsg.Groups.Add("new", "最新消息");
            lvMsg.Groups.Add("history", "历史消息");
            lvMsg.SetBounds(12, 12, 536, 200);
            lvMsg.SelectedIndexChanged += new System.EventHandler(lvMsg_SelectedIndexChanged);

            txtContent = new TextBox();
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.SetBounds(12, 220, 536, 136);

            btnDel = new SimpleButton();
            btnDel.Text = "删除";
            btnDel.SetBounds(473, 364, 75, 25);
            btnDel.Click += new System.EventHandler(btnDel_Click);

            Controls.AddRange(new Control[] { lvMsg, txtContent, btnDel });
            FormClosing += new FormClosingEventHandler(MsgView_FormClosing);
        }

        public IMsgPresenter Presenter { get; set; }

        /// <summary>
        /// The list and content are cleared before refilling. If id matches nothing, no item is
        /// selected. Activate brings the form forward even when it is already visible.
        /// </summary>
        public void ShowView(IList<MsgViewEntity> unReadMsgList, IList<MsgViewEntity> readMsgList, string id)
        {
            lvMsg.Items.Clear();
            txtContent.Text = string.Empty;
            AddItems(unReadMsgList, lvMsg.Groups["new"], id);
            AddItems(readMsgList, lvMsg.Groups["history"], id);
            if (!Visible)
            {
                Show();
            }
            Activate();
        }

        private void AddItems(IList<MsgViewEntity> msgList, ListViewGroup group, string id)
        {
            foreach (MsgViewEntity entity in msgList)
            {
                // The columns are title, creation time and read state; index 2 is the state column
                // that selection later rewrites.
                ListViewItem item = new ListViewItem(new string[] { entity.Msg.Title, entity.Msg.CrtDate.ToString("yyyy-MM-dd HH:mm"), entity.IsRead ? "已读" : "未读" }, group);
                item.Tag = entity.Msg;
                lvMsg.Items.Add(item);
                // Ids are compared as strings. Every matching item is selected, not just the
                // first.
                if (DataConvert.ToString(entity.Msg.Id) == id)
                {
                    item.Selected = true;
                }
            }
        }

        private void lvMsg_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Zero or several selected items leave the content box as it is, so multi-selection
            // for deletion does not mark messages read.
            if (lvMsg.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem item = lvMsg.SelectedItems[0];
            Sys_msg msg = (Sys_msg)item.Tag;
            txtContent.Text = msg.Content;
            Presenter.OnReadMsg(msg);
            // Only the row text is updated; the list is not rebuilt after marking a message read.
            item.SubItems[2].Text = "已读";
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            IList<Sys_msg> msgList = new List<Sys_msg>();
            foreach (ListViewItem item in lvMsg.SelectedItems)
            {
                msgList.Add((Sys_msg)item.Tag);
            }
            // With nothing selected, the presenter is not called.
            if (msgList.Count <= 0)
            {
                return;
            }
            // The presenter deletes the messages first; the rows are removed from the list only
            // after that call returns.
            Presenter.OnDelMsg(msgList);
            foreach (ListViewItem item in lvMsg.SelectedItems)
            {
                lvMsg.Items.Remove(item);
            }
            txtContent.Text = string.Empty;
        }

        /// <summary>
        /// 关闭时只隐藏，通知 presenter 刷新主窗口
        /// </summary>
        private void MsgView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            // Runs for every close reason, including the hide after a user close.
            Presenter.OnViewHide();
        }
    }
}
