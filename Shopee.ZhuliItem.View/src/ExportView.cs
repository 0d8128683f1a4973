/*
 * When the form loads, each item's CatchUrl is listed one per line in an editable box. The export
 * button saves the box's current text, including any edits, as a UTF-8 file, and the form stays
 * open afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 导出商品链接：选中商品的抓取源链接，每行一个，保存为文本文件
    /// </summary>
    public class ExportView : XtraForm
    {
        private TextBox txtUrls;
        private SimpleButton btnSave;
        private SimpleButton btnClose;

        public ExportView()
        {
            InitializeComponent();
        }

        public IList<Sp_pddItem> ItemList { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StringBuilder sb = new StringBuilder();
            if (ItemList != null)
            {
                foreach (Sp_pddItem item in ItemList)
                {
                    // Items with a null or empty link are skipped, so the line count can be lower
                    // than the item count.
                    if (!string.IsNullOrEmpty(item.CatchUrl)) sb.AppendLine(item.CatchUrl);
                }
            }
            this.txtUrls.Text = sb.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "文本文件|*.txt";
            dialog.FileName = "商品链接" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Unlike ExportGoodsView, no DialogResult is set here, so the user can export
                // again or close with the cancel button.
                File.WriteAllText(dialog.FileName, this.txtUrls.Text, Encoding.UTF8);
                XtraMessageBox.Show("导出成功");
            }
        }

        private void InitializeComponent()
        {
            this.txtUrls = new TextBox();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.txtUrls.Location = new System.Drawing.Point(12, 12);
            this.txtUrls.Multiline = true;
            this.txtUrls.Name = "txtUrls";
            this.txtUrls.ScrollBars = ScrollBars.Both;
            this.txtUrls.Size = new System.Drawing.Size(520, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(356, 300);
            this.btnSave.Size = new System.Drawing.Size(85, 26);
            this.btnSave.Text = "导出";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(447, 300);
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(544, 338);
            this.Controls.AddRange(new Control[] { this.txtUrls, this.btnSave, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导出商品链接";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
