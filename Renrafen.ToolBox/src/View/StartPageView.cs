/*
 * Builds the start page as three stacked lists for tips, tools and shops, placed by fixed bounds
 * in a 500 by 400 control. Display refills all three lists from the presenter's data and clears
 * each one first, so repeated calls replace the contents rather than append to them.
 * Double-clicking a tip or a tool passes that entry's tool code to Presenter.OnOpenTool. The shop
 * list has no click handler. Presenter must be set before any double-click, since both handlers
 * call it without a check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Presenter;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 起始页：提示、工具与网店列表，双击工具或提示打开对应工具
    /// </summary>
    internal class StartPageView : XtraUserControl
    {
        private ListBox lstTips;
        private ListView lvTools;
        private ListBox lstShops;

        public StartPageView()
        {
            lstTips = new ListBox();
            // DisplayMember makes the list show each ToolTipViewEntity's Tips property instead of
            // its ToString text.
            lstTips.DisplayMember = "Tips";
            lstTips.SetBounds(12, 12, 476, 80);
            lstTips.DoubleClick += delegate
            {
                ToolTipViewEntity tip = lstTips.SelectedItem as ToolTipViewEntity;
                // The as-cast yields null when nothing is selected, so a double-click on empty
                // space does nothing. Tips pass null as the tool name.
                if (tip != null) Presenter.OnOpenTool(tip.ToolCode, null);
            };
            lvTools = new ListView();
            lvTools.View = System.Windows.Forms.View.List;
            lvTools.SetBounds(12, 100, 476, 200);
            lvTools.DoubleClick += delegate
            {
                // Acts only when exactly one item is selected, so a multiple selection ignores the
                // double-click.
                if (lvTools.SelectedItems.Count == 1)
                {
                    // The cast relies on every item's Tag holding a Tool_productsInfo, as Display
                    // sets it.
                    Tool_productsInfo tool = (Tool_productsInfo)lvTools.SelectedItems[0].Tag;
                    Presenter.OnOpenTool(tool.Code, tool.Name);
                }
            };
            lstShops = new ListBox();
            lstShops.DisplayMember = "Name";
            lstShops.SetBounds(12, 308, 476, 80);
            Controls.AddRange(new Control[] { lstTips, lvTools, lstShops });
            Size = new System.Drawing.Size(500, 400);
        }

        public StartPagePresenter Presenter { get; set; }

        public void Display(IList<Tool_productsInfo> tools, IList<Sys_shop> shops, IList<ToolTipViewEntity> tips)
        {
            lstTips.Items.Clear();
            foreach (ToolTipViewEntity tip in tips)
            {
                lstTips.Items.Add(tip);
            }
            lvTools.Items.Clear();
            foreach (Tool_productsInfo tool in tools)
            {
                ListViewItem item = new ListViewItem(tool.Name);
                // Keeping the entity in Tag lets the double-click handler recover its code and
                // name without a lookup.
                item.Tag = tool;
                lvTools.Items.Add(item);
            }
            lstShops.Items.Clear();
            foreach (Sys_shop shop in shops)
            {
                lstShops.Items.Add(shop);
            }
        }
    }
}
