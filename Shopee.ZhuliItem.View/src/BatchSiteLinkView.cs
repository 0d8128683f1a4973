/*
 * Takes pasted lines of "code link" pairs and writes each link into the CatchUrl of the items held
 * by the list presenter whose out_goods_sn matches the code. Each matched item is saved through
 * the presenter, and the number of matches is reported at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 批量匹配链接：每行“商品编码 链接”，把链接写入列表当前页中编码相同的商品的抓取源链接
    /// </summary>
    public class BatchSiteLinkView : XtraForm
    {
        private LabelControl lblTip;
        private TextBox txtLines;
        private SimpleButton btnOk;
        private SimpleButton btnClose;

        public BatchSiteLinkView()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            IOrderListPresenter presenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
            Dictionary<string, string> links = new Dictionary<string, string>();
            foreach (string line in this.txtLines.Lines)
            {
                string[] parts = line.Trim().Split(new char[] { ' ', '\t', ',' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2) links[parts[0].Trim()] = parts[1].Trim();
            }
            int count = 0;
            if (presenter.ItemList != null)
            {
                foreach (Sp_pddItem item in presenter.ItemList)
                {
                    // Items with no code never match; several items that share a code all get the
                    // same link.
                    if (!string.IsNullOrEmpty(item.out_goods_sn) && links.ContainsKey(item.out_goods_sn))
                    {
                        item.CatchUrl = links[item.out_goods_sn];
                        presenter.SaveItem(item);
                        count++;
                    }
                }
            }
            XtraMessageBox.Show("匹配成功" + count + "个商品");
        }

        private void InitializeComponent()
        {
            this.lblTip = new LabelControl();
            this.txtLines = new TextBox();
            this.btnOk = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblTip.Name = "lblTip";
            this.lblTip.Location = new System.Drawing.Point(12, 10);
            this.lblTip.Text = "每行一个：商品编码 链接（匹配列表当前页的商品）";
            this.txtLines.Location = new System.Drawing.Point(12, 30);
            this.txtLines.Multiline = true;
            this.txtLines.Name = "txtLines";
            this.txtLines.ScrollBars = ScrollBars.Both;
            this.txtLines.Size = new System.Drawing.Size(520, 260);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(356, 300);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "匹配";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(447, 300);
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new System.Drawing.Size(544, 338);
            this.Controls.AddRange(new Control[] { this.lblTip, this.txtLines, this.btnOk, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BatchSiteLinkView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量匹配链接";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
