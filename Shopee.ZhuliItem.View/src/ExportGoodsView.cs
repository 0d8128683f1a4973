/*
 * Writes the caller-set ItemList to a UTF-8 CSV file. OnLoad shows the item count, ToCsv builds
 * one header row plus one row per item and quotes fields that need it, and the save button writes
 * that text to the chosen file and closes with OK. ItemList must be set before the form is shown,
 * or the count reads zero.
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
    /// 批量导出商品：选中商品的编号、标题、编码、类目、价格、重量、状态和源链接，保存为 CSV 文件
    /// </summary>
    public class ExportGoodsView : XtraForm
    {
        private LabelControl lblCount;
        private SimpleButton btnSave;
        private SimpleButton btnClose;

        public ExportGoodsView()
        {
            InitializeComponent();
        }

        public IList<Sp_pddItem> ItemList { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lblCount.Name = "lblCount";
            // A null list shows 0 instead of throwing.
            this.lblCount.Text = "共选中" + (ItemList == null ? 0 : ItemList.Count) + "个商品";
        }

        /// <summary>
        /// CSV 文本（逗号、引号、换行的字段加引号）
        /// </summary>
        public string ToCsv()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("编号,商品标题,商品编码,类目,最低价,最高价,重量,上传状态,抓取源链接");
            if (ItemList != null)
            {
                foreach (Sp_pddItem item in ItemList)
                {
                    // The order here must match the header columns; Upload_state 1 gives 已提交 and
                    // every other value gives 未提交.
                    string[] values = { item.Id.ToString(), item.Goods_name, item.out_goods_sn, item.Category_name, item.minSinglePrice, item.maxSinglePrice, item.weight, item.Upload_state == 1 ? "已提交" : "未提交", item.CatchUrl };
                    for (int i = 0; i < values.Length; i++)
                    {
                        string v = values[i] ?? "";
                        // Example: the value 12,5 becomes "12,5" and a"b becomes "a""b", so a
                        // comma or quote inside a field neither splits the field nor ends it.
                        if (v.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) v = "\"" + v.Replace("\"", "\"\"") + "\"";
                        sb.Append(i == 0 ? "" : ",").Append(v);
                    }
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV文件|*.csv";
            dialog.FileName = "商品" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Encoding.UTF8 here writes a UTF-8 byte order mark ahead of the text.
                File.WriteAllText(dialog.FileName, ToCsv(), Encoding.UTF8);
                XtraMessageBox.Show("导出成功");
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lblCount = new LabelControl();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblCount.Location = new System.Drawing.Point(20, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(110, 60);
            this.btnSave.Size = new System.Drawing.Size(85, 26);
            this.btnSave.Text = "导出";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(201, 60);
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.AddRange(new Control[] { this.lblCount, this.btnSave, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportGoodsView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量导出商品";
            this.ResumeLayout(false);
        }
    }
}
