using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CatchUtil {
    /// <summary>
    /// 带全选CheckBox的列头单元格：画出CheckBox，点击时切换状态并通知表格
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell {
        /// <summary>
        /// 全选CheckBox的状态
        /// </summary>
        public CheckBoxState ChkState { get; set; }

        /// <summary>
        /// 点击全选CheckBox
        /// </summary>
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// 所在表格
        /// </summary>
        private DataGridView grid;

        public DataGridViewCheckBoxHeaderCell() {
            ChkState = CheckBoxState.UncheckedNormal;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, ChkState);
            Point location = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, location, ChkState);
        }

        /// <summary>
        /// 所在表格的列头点击由本单元格处理
        /// </summary>
        protected override void OnDataGridViewChanged() {
            base.OnDataGridViewChanged();
            if (this.grid != null) {
                this.grid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
            }
            this.grid = this.DataGridView;
            if (this.grid != null) {
                this.grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            }
        }
        /// <summary>
        /// 列头只放CheckBox，左键点击即切换：未选或部分选中时全选，全选时全不选
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button != MouseButtons.Left || this.grid.Columns[e.ColumnIndex].HeaderCell != this) {
                return;
            }
            bool state = ChkState != CheckBoxState.CheckedNormal;
            ChkState = state ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
            if (OnCheckBoxClicked != null) {
                OnCheckBoxClicked(state);
            }
            this.grid.InvalidateCell(this);
        }
    }
}
