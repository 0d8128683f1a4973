/*
 * Modal dialog that shows a shop's categories as a two-level checkbox tree and returns the ids of
 * all checked nodes. InitialAndShowViewUseDialog stores the shop id, draws the tree with the given
 * ids checked, and after OK walks the whole tree to collect the checked ids; any other result
 * returns null. Refresh asks the presenter to reload using the stored shop id, and
 * DisplayRefreshedSort redraws the new list while keeping what was checked. Each node's Tag holds
 * its category id as an int.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 选择店铺分类：勾选的分类编号在确定后返回，取消时返回 null
    /// </summary>
    internal class SelectShopSortsView : XtraForm, ISelectShopSortsView
    {
        private int _shopId = 0;
        private TreeView tvSort;
        private LinkLabel lnkCannotFind;
        private SimpleButton btnRefresh;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public SelectShopSortsView()
        {
            Text = "选择店铺分类";
            ClientSize = new System.Drawing.Size(320, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            tvSort = new TreeView();
            // Checking a parent does not change its children; each node's own check state is what
            // gets collected.
            tvSort.CheckBoxes = true;
            tvSort.SetBounds(12, 12, 296, 320);
            lnkCannotFind = new LinkLabel();
            lnkCannotFind.Text = "找不到分类？";
            lnkCannotFind.SetBounds(12, 344, 80, 20);
            lnkCannotFind.LinkClicked += delegate { Presenter.OnOpenCannotFindSort(); };
            btnRefresh = new SimpleButton();
            btnRefresh.Text = "刷新";
            btnRefresh.SetBounds(98, 341, 64, 25);
            // Uses the shop id stored by InitialAndShowViewUseDialog, so that method must run
            // first.
            btnRefresh.Click += delegate { Presenter.OnRefreshSort(_shopId); };
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(174, 341, 64, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(244, 341, 64, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { tvSort, lnkCannotFind, btnRefresh, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public ISelectShopSortsPresenter Presenter { get; set; }

        public IList<int> InitialAndShowViewUseDialog(int shopId, IList<ShopSortViewEntity> shopSortList, IList<int> defaultShopIds)
        {
            _shopId = shopId;
            DisplaySort(shopSortList, defaultShopIds);
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            IList<int> sortIds = new List<int>();
            foreach (TreeNode node in tvSort.Nodes)
            {
                AddChecked(node, sortIds);
            }
            // Ids come out depth-first, each parent before its children. If nothing is checked the
            // list is empty, which is distinct from the null returned on cancel.
            return sortIds;
        }

        public void DisplayRefreshedSort(IList<ShopSortViewEntity> shopSortList)
        {
            IList<int> checkedIds = new List<int>();
            foreach (TreeNode node in tvSort.Nodes)
            {
                AddChecked(node, checkedIds);
            }
            // The current checks are read before the tree is cleared. Checked ids that are missing
            // from the refreshed list simply drop out.
            DisplaySort(shopSortList, checkedIds);
        }

        private void DisplaySort(IList<ShopSortViewEntity> shopSortList, IList<int> checkedIds)
        {
            tvSort.Nodes.Clear();
            foreach (ShopSortViewEntity entity in shopSortList)
            {
                TreeNode node = NewNode(entity.ShopSort, checkedIds);
                foreach (Sys_shopSort child in entity.ChildShopSorts)
                {
                    node.Nodes.Add(NewNode(child, checkedIds));
                }
                tvSort.Nodes.Add(node);
            }
            // All nodes are expanded so every child checkbox is visible.
            tvSort.ExpandAll();
        }

        private TreeNode NewNode(Sys_shopSort shopSort, IList<int> checkedIds)
        {
            TreeNode node = new TreeNode(shopSort.Sortname);
            node.Tag = shopSort.Id;
            // A null id list leaves every node unchecked.
            node.Checked = checkedIds != null && checkedIds.Contains(shopSort.Id);
            return node;
        }

        /// <summary>
        /// Recurses into all children whatever the parent's state, so a checked child under an
        /// unchecked parent is still collected.
        /// </summary>
        private void AddChecked(TreeNode node, IList<int> sortIds)
        {
            if (node.Checked)
            {
                sortIds.Add((int)node.Tag);
            }
            foreach (TreeNode child in node.Nodes)
            {
                AddChecked(child, sortIds);
            }
        }
    }
}
