using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 全选框被点击，state为点击后是否选中
    /// </summary>
    public delegate void CheckBoxClickedHandler(bool state);

    /// <summary>
    /// 带全选CheckBox的列头单元格：在列头中央画一个CheckBox，点击它时切换状态并触发OnCheckBoxClicked
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private Rectangle _checkBoxBounds = Rectangle.Empty;
        private CheckBoxState _chkState = CheckBoxState.UncheckedNormal;

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// CheckBox的显示状态：未选、全选、部分选中
        /// </summary>
        public CheckBoxState ChkState
        {
            get { return _chkState; }
            set { _chkState = value; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, _chkState);
            Point location = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
            _checkBoxBounds = new Rectangle(location.X - cellBounds.X, location.Y - cellBounds.Y, size.Width, size.Height);
            CheckBoxRenderer.DrawCheckBox(graphics, location, _chkState);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (_checkBoxBounds.Contains(e.Location))
            {
                bool state = _chkState != CheckBoxState.CheckedNormal;
                _chkState = state ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(state);
                }
                if (DataGridView != null)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
            base.OnMouseClick(e);
        }
    }
}
