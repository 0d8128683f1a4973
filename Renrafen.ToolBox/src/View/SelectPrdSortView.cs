/*
 * Modal dialog for picking a product category, either from a tree loaded level by level through
 * the presenter or from a flat list of search results. ShowUseDialogNew resets its state, loads
 * the top level (parent 0), and on OK returns the id from the last tree selection; any other
 * result returns 0. A positive shop id switches tree loading to the shop-aware presenter call,
 * while searches always use sysId alone. Expandable nodes get a placeholder child, which
 * BeforeExpand swaps for the real children on first expansion.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 选择商品类目：逐级展开或按名称搜索，确定后返回类目编号，取消时返回 0
    /// </summary>
    internal class SelectPrdSortView : XtraForm, ISelectPrdSortView
    {
        private int _sysId = 0;
        private int _shopId = 0;
        /// <summary>
        /// Set by AfterSelect and reset for each showing. It stays 0 if OK is pressed without
        /// selecting anything.
        /// </summary>
        private int _sortId = 0;
        private TextEdit txtKey;
        private SimpleButton btnSearch;
        private TreeView tvSort;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public SelectPrdSortView()
        {
            Text = "选择类目";
            ClientSize = new System.Drawing.Size(360, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtKey = new TextEdit();
            txtKey.SetBounds(12, 12, 256, 22);
            btnSearch = new SimpleButton();
            btnSearch.Text = "搜索";
            btnSearch.SetBounds(274, 10, 74, 25);
            btnSearch.Click += new System.EventHandler(btnSearch_Click);
            tvSort = new TreeView();
            tvSort.SetBounds(12, 42, 336, 330);
            tvSort.BeforeExpand += new TreeViewCancelEventHandler(tvSort_BeforeExpand);
            tvSort.AfterSelect += delegate(object sender, TreeViewEventArgs e) { _sortId = ((Sys_sysSort)e.Node.Tag).Id; };
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(194, 383, 74, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(274, 383, 74, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { txtKey, btnSearch, tvSort, btnOk, btnCancel });
            CancelButton = btnCancel;
        }

        public ISelectPrdSortPresenter Presenter { get; set; }

        /// <summary>
        /// Equivalent to ShowUseDialogNew with shop id 0, so the plain GetSortList is used.
        /// </summary>
        public int ShowUseDialog(int sysId)
        {
            return ShowUseDialogNew(sysId, 0);
        }

        public int ShowUseDialogNew(int sysId, int shopId)
        {
            _sysId = sysId;
            _shopId = shopId;
            _sortId = 0;
            txtKey.Text = string.Empty;
            tvSort.Nodes.Clear();
            AddNodes(tvSort.Nodes, GetSortList(0), true);
            if (ShowDialog() != DialogResult.OK)
            {
                return 0;
            }
            return _sortId;
        }

        private IList<Sys_sysSort> GetSortList(int parentId)
        {
            // Only a shop id above 0 selects GetSortListNew; 0 or a negative id uses GetSortList.
            if (_shopId > 0)
            {
                return Presenter.GetSortListNew(_sysId, parentId, _shopId);
            }
            return Presenter.GetSortList(_sysId, parentId);
        }

        /// <summary>
        /// canExpand 时有下级的节点（hasChild）先挂一个空子节点，展开时再取下一级
        /// </summary>
        private void AddNodes(TreeNodeCollection nodes, IList<Sys_sysSort> sortList, bool canExpand)
        {
            foreach (Sys_sysSort sort in sortList)
            {
                // Search results are flat, so their label puts the category Path before the Name.
                TreeNode node = new TreeNode(canExpand ? sort.Name : sort.Path + " " + sort.Name);
                node.Tag = sort;
                // The hasChild flag is read from EntityCustom and converted to bool. Search
                // results never get a placeholder, so they cannot be expanded.
                if (canExpand && DataConvert.ToBoolean(sort.EntityCustom["hasChild"]))
                {
                    node.Nodes.Add(new TreeNode());
                }
                nodes.Add(node);
            }
        }

        private void tvSort_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A placeholder is recognised as a single child with a null Tag. Real nodes carry
            // their Sys_sysSort, so each node's children are fetched only on its first expansion.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                AddNodes(e.Node.Nodes, GetSortList(((Sys_sysSort)e.Node.Tag).Id), true);
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // The key is trimmed; a blank key brings back the top level instead of searching.
            string key = txtKey.Text.Trim();
            tvSort.Nodes.Clear();
            if (key.Length == 0)
            {
                AddNodes(tvSort.Nodes, GetSortList(0), true);
            }
            else
            {
                AddNodes(tvSort.Nodes, Presenter.SearchSortList(_sysId, key), false);
            }
        }
    }
}
