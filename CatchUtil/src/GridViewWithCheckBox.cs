/*
 * Extends DataGridView with a leading check-box column, a header check box and a row count drawn
 * in the top-left corner. Each row's check value is kept in step with its Selected state, and the
 * header shows all, none or mixed. The column object is built in the constructor, but it joins the
 * grid only through AddCheckBoxColumn, and most check-box logic returns early until then.
 * Mouse-down, the header click and the SelectAll, ClearSelect and ReverseSelect methods write
 * check values and Selected flags, and the SelectionChanged handler copies one into the other and
 * recolors link cells. Two flags decide what happens: notCauseSelectionChanged mutes that handler
 * during bulk updates, and isClickChk makes check values drive selection instead of the reverse.
 * Row header numbers are rewritten after binding, sorting and deletion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace CatchUtil {
    /// <summary>
    /// 继界DataGridView，增加全选CheckBox列的功能
    /// </summary>
    public class GridViewWithCheckBox : DataGridView {
        /// <summary>
        /// 全选CheckBox列的Column Name
        /// </summary>
        public const string CHECKBOXCOLUMNNAME = "checkBox";
        /// <summary>
        /// 是否显示全选CheckBox列
        /// </summary>
        private bool checkBoxColumnVisible = false;
        /// <summary>
        /// 记录CheckBoxColumn是否被点击
        /// </summary>
        private bool isClickChk = false;
        /// <summary>
        /// 是否在更改行的Select状态时不造成Selection_Changed事件的触发
        /// </summary>
        private bool notCauseSelectionChanged = false;
        /// <summary>
        /// 全选CheckBox列
        /// </summary>
        private DataGridViewCheckBoxColumn checkBoxColumn;
        /// <summary>
        /// 设置被选中的RadioButton是否同时让对应的行Select为true，默认为true
        /// </summary>
        public bool CheckedChangedWithRowSelected { get; set; }
        /// <summary>
        /// 构造方法
        /// </summary>
        public GridViewWithCheckBox() {
            // Creates the column and its header cell but does not add them to Columns, so the
            // visibility setter below only records the flag.
            InitialCheckBoxColumn();
            CheckBoxColumnVisible = true;

            // Turns on the row count that OnPaint draws in the top-left corner.
            DispalyTotalInfo = true;

            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;

            this.ReadOnly = true;
            this.BackgroundColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // OnPaint also uses this width to center the count horizontally.
            this.RowHeadersWidth = 65;
            this.RowTemplate.Height = 18;
            // Mono 画不下行高的格子就整格不画：用装有的中文字体、放得进 18 像素行的字号
            if (Type.GetType("Mono.Runtime") != null) this.DefaultCellStyle.Font = new Font("WenQuanYi Zen Hei", 7.5F);
            this.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CheckedChangedWithRowSelected = true;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;


            this.Sorted += new EventHandler(RenrafenDataGridViewWithCheckBox_Sorted);
            this.MouseUp += new MouseEventHandler(RenrafenDataGridViewWithCheckBox_MouseUp);
            this.CellMouseDown += new DataGridViewCellMouseEventHandler(RenrafenDataGridViewWithCheckBox_CellMouseDown);
            this.SelectionChanged += new EventHandler(RenrafenDataGridViewWithCheckBox_SelectionChanged);
            this.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(RenrafenDataGridViewWithCheckBox_DataBindingComplete);
            // A newly added row has an empty check value, which is read as false, so the header
            // goes back to unchecked; the header is not repainted here.
            this.RowsAdded += delegate (object sender, DataGridViewRowsAddedEventArgs e) {
                DataGridViewCheckBoxHeaderCell headerCell = this.checkBoxColumn.HeaderCell as DataGridViewCheckBoxHeaderCell;
                headerCell.ChkState = CheckBoxState.UncheckedNormal;
            };

            // This is attached after ReadOnly was set above, so the constructor's own assignment
            // does not reach the handler.
            this.ReadOnlyChanged += RenrafenDataGridViewWithCheckBox_ReadOnlyChanged;
        }

        private void RenrafenDataGridViewWithCheckBox_ReadOnlyChanged(object sender, EventArgs e) {
            if (HasCheckBoxColumn()) {
                // Puts the check-box column back to read-only whenever the grid's ReadOnly
                // changes, including when it is set to false, so check values are set by this
                // class's mouse and selection code rather than by cell editing.
                this.Columns["checkBox"].ReadOnly = true;
            }
        }
        /// <summary>
        /// 添加全选CheckBox列
        /// </summary>
        public void AddCheckBoxColumn() {
            if (!HasCheckBoxColumn()) {
                // A frozen column stays at the left while scrolling horizontally; this is skipped
                // when the columns fill the width.
                if (this.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill) {
                    checkBoxColumn.Frozen = true;
                }
                // Position 0 matters because CellMouseDown treats ColumnIndex 0 as the check-box
                // column; calling this method again does not insert a second copy.
                this.Columns.Insert(0, checkBoxColumn);
            }

            this.CheckBoxColumnVisible = true;
        }
        /// <summary>
        /// 设置CheckBoxColumn是否显示
        /// </summary>
        public bool CheckBoxColumnVisible {
            get { return checkBoxColumnVisible; }
            set {
                // Before AddCheckBoxColumn runs, only the flag is stored and nothing is shown.
                if (HasCheckBoxColumn())
                    checkBoxColumn.Visible = value;
                checkBoxColumnVisible = value;
            }
        }
        /// <summary>
        /// 新增一行
        /// </summary>
        public void AddNewRow(DataGridViewRow dgvRow) {
            if (dgvRow == null) {
                return;
            }

            // Rows.Add returns the new row's index, so the first row added to an empty grid gets
            // the header "1".
            int index = this.Rows.Add(dgvRow);

            dgvRow.HeaderCell.Value = (index + 1).ToString();
        }
        /// <summary>
        /// 删除Select为true的行
        /// </summary>
        public void DeleteSelectedRows() {
            // The selection is copied into an array first because removing rows changes
            // SelectedRows while it is being walked.
            DataGridViewRow[] rows = new DataGridViewRow[this.SelectedRows.Count];
            this.SelectedRows.CopyTo(rows, 0);
            for (int i = 0; i < rows.Length; i++) {
                this.Rows.Remove(rows[i]);
            }
            SortRowHeaderIndex();
        }
        /// <summary>
        /// 让Row的HeaderCell中显示的Seq重新从1开始排
        /// </summary>
        public void SortRowHeaderIndex() {
            int index = 1;
            for (int i = 0; i < this.Rows.Count; i++) {
                // Hidden rows are skipped and keep their old header value: visible, hidden,
                // visible gives "1", unchanged, "2".
                if (this.Rows[i].Visible) {
                    this.Rows[i].HeaderCell.Value = index.ToString();
                    index++;
                }
            }
        }
        /// <summary>
        /// 全部Select为true
        /// 根据CheckBoxColumn的状态，模拟CheckBoxColumn点击之后的各项状态设置：
        ///         1.让所有Row的Select为true
        ///         2.让所有Row起CheckBoxColumn的值为true
        ///         3.CheckBoxColumn的CheckState变为CheckedNormal
        /// </summary>
        public void SelectAll() {
            //InvalidateCell方法只是刷新单元格，而不是触发事件
            //所有必须手工写调相关方法，保证所有的Row的Select、所有Row起CheckBoxColumn的值、CheckBoxColumn的Cell
            //有上一致：

            //1.让所有Row的Select和CheckBoxColumn的值为true
            SelectAll_NotInvalidateCell();
            // This is the header cell assigned in InitialCheckBoxColumn; its state is set even if
            // the column was never added to the grid.
            DataGridViewCheckBoxHeaderCell headerCell = this.checkBoxColumn.HeaderCell as DataGridViewCheckBoxHeaderCell;
            //2.CheckBoxColumn的CheckState变为CheckedNormal
            headerCell.ChkState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;

            //3.刷新CheckBoxColumn的HeaderCell
            this.InvalidateCell(this.checkBoxColumn.HeaderCell);

        }
        /// <summary>
        /// 让所有Select为true
        /// </summary>
        private void SelectAll_NotInvalidateCell() {
            if (!HasCheckBoxColumn()) {
                return;
            }

            // Mutes the SelectionChanged handler while the earlier rows change, so each Selected
            // assignment does not rerun the full sync.
            this.notCauseSelectionChanged = true;
            for (int i = 0; i < this.Rows.Count; i++) {
                // Before the last row is written, the flag is cleared and the handler runs once
                // directly; setting the last row's Selected can then raise SelectionChanged
                // normally with the flag off.
                if (i == Rows.Count - 1) {
                    this.notCauseSelectionChanged = false;
                    RenrafenDataGridViewWithCheckBox_SelectionChanged(null, null);
                }

                this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = true;
                this.Rows[i].Selected = true;
            }
        }
        /// <summary>
        /// 设置为反向选择
        /// 根据CheckBoxColumn的状态，模拟CheckBoxColumn点击之后的各项状态设置：
        ///         1.让所有Row的Select反序
        ///         2.让所有Row起CheckBoxColumn的值反序
        ///         3.CheckBoxColumn的CheckState反序
        /// <see cref="SelectAll"/>
        /// </summary>
        public void ReverseSelect() {
            //让所有Row的Select反序
            this.ReverseSelect_NotInvalidateCell();
            //设置反序状态
            this.SetCheckBoxState();
            //3.CheckBoxColumn的CheckState反序
            this.InvalidateCell(this.checkBoxColumn.HeaderCell);
        }
        /// <summary>
        /// 让所有Select反序
        /// </summary>
        private void ReverseSelect_NotInvalidateCell() {
            if (!HasCheckBoxColumn()) {
                return;
            }

            this.notCauseSelectionChanged = true;
            for (int i = 0; i < this.Rows.Count; i++) {
                if (i == Rows.Count - 1) {
                    this.notCauseSelectionChanged = false;
                    RenrafenDataGridViewWithCheckBox_SelectionChanged(null, null);
                }
                // Convert.ToBoolean reads an empty (null) cell as false. Example: check values
                // true, false, false become false, true, true, and ReverseSelect's
                // SetCheckBoxState then shows mixed.
                bool currState = Convert.ToBoolean(this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = !currState;
                this.Rows[i].Selected = !currState;
            }
        }
        /// <summary>
        /// 清除某行的选择状态
        /// </summary>
        public void ClearSelectRow(DataGridViewRow row) {
            if (row == null) {
                return;
            }

            // Clears both the check value and Selected, then runs the handler directly to resync
            // link colors and check values; the header state is not updated here.
            row.Cells[CHECKBOXCOLUMNNAME].Value = false;
            row.Selected = false;

            RenrafenDataGridViewWithCheckBox_SelectionChanged(null, null);
        }
        /// <summary>
        /// 取消所有Select的选中
        /// </summary>
        public void ClearSelect() {
            //让所有Row的Select为false
            ClearSelect_NotInvalidateCell();

            // Mirrors SelectAll, with the header set to unchecked.
            DataGridViewCheckBoxHeaderCell headerCell = this.checkBoxColumn.HeaderCell as DataGridViewCheckBoxHeaderCell;
            //CheckBoxColumn的CheckState变为UncheckedNormal
            headerCell.ChkState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

            //刷新CheckBoxColumn的HeaderCell
            this.InvalidateCell(this.checkBoxColumn.HeaderCell);
        }
        /// <summary>
        /// 让所有Select为false
        /// </summary>
        private void ClearSelect_NotInvalidateCell() {
            if (!HasCheckBoxColumn()) {
                return;
            }

            // Uses the same pattern as SelectAll_NotInvalidateCell: mute the handler, resync once
            // before the last row, then let the last row raise the event.
            this.notCauseSelectionChanged = true;
            for (int i = 0; i < this.Rows.Count; i++) {
                if (i == Rows.Count - 1) {
                    this.notCauseSelectionChanged = false;
                    RenrafenDataGridViewWithCheckBox_SelectionChanged(null, null);
                }
                this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = false;
                this.Rows[i].Selected = false;
            }
        }
        /// <summary>
        /// 是否在更改行的Select状态时不造成Selection_Changed事件的触发
        /// </summary>
        public bool NotCauseSelectionChanged {
            get {
                // Exposes the mute flag so other code can check whether a selection change comes
                // from one of the bulk updates in this class.
                return notCauseSelectionChanged;
            }
        }
        private void RenrafenDataGridViewWithCheckBox_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            // Rows that arrive from a data source do not pass through AddNewRow, so they get their
            // numbered headers here.
            SortRowHeaderIndex();
        }
        /// <summary>
        /// 是否有checkBox列
        /// </summary>
        private bool HasCheckBoxColumn() {
            // Looks the column up by name; the text matches CHECKBOXCOLUMNNAME.
            return this.Columns.Contains("checkBox");
        }
        /// <summary>
        /// 初始化CheckBoxColumn
        /// </summary>
        private void InitialCheckBoxColumn() {
            checkBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxHeaderCell checkboxHeader = new DataGridViewCheckBoxHeaderCell();
            // The header cell raises this event with a bool state, which selects or clears every
            // row.
            checkboxHeader.OnCheckBoxClicked += new CheckBoxClickedHandler(chkHeader_OnCheckBoxClicked);
            checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkBoxColumn.HeaderCell = checkboxHeader;
            checkBoxColumn.MinimumWidth = 30;
            // TrueValue and FalseValue are plain bools, which matches the Convert.ToBoolean reads
            // elsewhere.
            checkBoxColumn.FalseValue = false;
            checkBoxColumn.TrueValue = true;
            checkBoxColumn.Resizable = DataGridViewTriState.False;
            checkBoxColumn.Name = CHECKBOXCOLUMNNAME;
            checkBoxColumn.HeaderText = "";
            checkBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            checkBoxColumn.Width = 30;
        }
        private void chkHeader_OnCheckBoxClicked(bool state) {
            // Uses the helpers that do not invalidate, so unlike SelectAll and ClearSelect this
            // neither sets ChkState nor repaints the header.
            if (state) {
                SelectAll_NotInvalidateCell();
            }
            else {
                ClearSelect_NotInvalidateCell();
            }
        }
        private void RenrafenDataGridViewWithCheckBox_Sorted(object sender, EventArgs e) {
            // Sorting moves rows, so the header numbers are rewritten in the new order.
            SortRowHeaderIndex();
        }
        private void RenrafenDataGridViewWithCheckBox_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            // A RowIndex below 0, such as a click on the column header row, is ignored.
            if (e.RowIndex < 0) {
                return;
            }

            if (!HasCheckBoxColumn()) {
                return;
            }

            // Reset on every click; only a click in column 0 sets it again.
            this.isClickChk = false;

            // The clicked row's check value before this click changes it.
            bool isSelect = Convert.ToBoolean(this.Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value);

            //如果按下了左键，或者按下了右键，则都要根据是否选择进行切换
            if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control) {
                if (e.ColumnIndex == 0) {
                    this.isClickChk = true;
                    // Toggles the check value, then rebuilds every row's Selected from the check
                    // values, so one row is added or removed without losing the others; isClickChk
                    // makes the SelectionChanged raised here keep that direction.
                    this.Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value = !isSelect;
                    for (int i = 0; i < this.Rows.Count; i++) {
                        this.Rows[i].Selected = Convert.ToBoolean(this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    }
                    return;
                }
                // A click outside column 0 clears the selection with the handler muted, then
                // selects only this row; the single SelectionChanged that follows copies the new
                // selection into the check values.
                this.notCauseSelectionChanged = true;
                this.ClearSelection();
                this.notCauseSelectionChanged = false;
                this.Rows[e.RowIndex].Selected = true;
            }

            if (e.Button == MouseButtons.Right) {
                // A right click on an unchecked row checks it and resyncs selection when the click
                // is in column 0; elsewhere it unchecks all rows and selects only this one.
                if (!isSelect) {
                    if (e.ColumnIndex == 0) {
                        this.isClickChk = true;
                        this.Rows[e.RowIndex].Cells[CHECKBOXCOLUMNNAME].Value = true;
                        for (int i = 0; i < this.Rows.Count; i++) {
                            this.Rows[i].Selected = Convert.ToBoolean(this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                        }
                        return;
                    }
                    this.ClearSelect_NotInvalidateCell();
                    this.Rows[e.RowIndex].Selected = true;
                }
                else {
                    // A right click on a checked row rebuilds the selection from the check values
                    // with the handler muted, so the checked set stays as it is.
                    this.notCauseSelectionChanged = true;
                    for (int i = 0; i < this.Rows.Count; i++) {
                        this.Rows[i].Selected = Convert.ToBoolean(this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    }
                    this.notCauseSelectionChanged = false;
                }
            }
        }
        private void RenrafenDataGridViewWithCheckBox_MouseUp(object sender, MouseEventArgs e) {
            if (!HasCheckBoxColumn()) {
                return;
            }

            // Each mouse release recomputes the header's all, none or mixed state from the current
            // selection.
            SetCheckBoxState();
        }
        private void RenrafenDataGridViewWithCheckBox_SelectionChanged(object sender, EventArgs e) {
            // Skipped during bulk updates and during this handler's own muted loop.
            if (NotCauseSelectionChanged) {
                return;
            }
            // Collects the indexes of all link columns; their link color shows whether each row is
            // selected.
            List<int> linkColumns = new List<int>();
            foreach (DataGridViewColumn item in Columns) {
                if (item is DataGridViewLinkColumn) {
                    linkColumns.Add(item.Index);
                }
            }
            DataGridViewLinkCell dgvLinkCell = null;
            bool selected = false;
            // Without a check-box column, only link colors are updated: yellow for selected rows,
            // blue for the rest.
            if (!HasCheckBoxColumn()) {
                for (int i = 0; i < Rows.Count; i++) {
                    selected = Rows[i].Selected;
                    foreach (int index in linkColumns) {
                        dgvLinkCell = this[index, i] as DataGridViewLinkCell;
                        dgvLinkCell.LinkColor = selected ? Color.Yellow : Color.Blue;
                    }
                }
                return;
            }

            // In single-select mode the check values never drive selection, and selection always
            // wins.
            if (!this.MultiSelect) {
                this.isClickChk = false;
            }

            // After a check-box click the check values are the source; they are copied into
            // Selected with the handler muted, so these assignments do not re-enter it.
            if (this.isClickChk) {
                this.notCauseSelectionChanged = true;

                for (int i = 0; i < this.Rows.Count; i++) {
                    selected = Convert.ToBoolean(this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value);
                    this.Rows[i].Selected = selected;
                    foreach (int index in linkColumns) {
                        dgvLinkCell = this[index, i] as DataGridViewLinkCell;
                        dgvLinkCell.LinkColor = selected ? Color.Yellow : Color.Blue;
                    }
                }

                this.notCauseSelectionChanged = false;

                return;
            }


            // Otherwise selection is the source: it is copied into each check value when
            // CheckedChangedWithRowSelected is true, and link colors follow Selected either way.
            for (int i = 0; i < this.Rows.Count; i++) {
                selected = Rows[i].Selected;
                if (this.CheckedChangedWithRowSelected) {
                    this.Rows[i].Cells[CHECKBOXCOLUMNNAME].Value = selected;
                }
                foreach (int index in linkColumns) {
                    dgvLinkCell = this[index, i] as DataGridViewLinkCell;
                    dgvLinkCell.LinkColor = selected ? Color.Yellow : Color.Blue;
                }
            }

        }
        /// <summary>
        /// 根据SelectedRows的数量设置CheckBox列的状态
        /// </summary>
        private void SetCheckBoxState() {

            DataGridViewCheckBoxHeaderCell headerCell = this.checkBoxColumn.HeaderCell as DataGridViewCheckBoxHeaderCell;

            // Example: 0 selected gives unchecked, 5 of 5 gives checked and 2 of 5 gives mixed. On
            // an empty grid the first test wins, so the header shows unchecked.
            if (this.SelectedRows.Count == 0) {
                headerCell.ChkState = CheckBoxState.UncheckedNormal;
            }
            else if (this.SelectedRows.Count == this.Rows.Count) {
                headerCell.ChkState = CheckBoxState.CheckedNormal;
            }
            else {
                headerCell.ChkState = CheckBoxState.MixedNormal;
            }
            this.InvalidateCell(this.checkBoxColumn.HeaderCell);
        }

        /// <summary>
        /// 是否显示总数
        /// </summary>
        public bool DispalyTotalInfo { get; set; }
        /// <summary>
        /// A value of zero or less means OnPaint counts visible rows; a positive value replaces
        /// that count.
        /// </summary>
        private int _manualCount = 0;
        /// <summary>
        /// 手动指定总数
        /// </summary>
        public void SetTotalCount(int totalCount) {
            // Passing 0 or a negative value returns to counting visible rows on the next paint.
            _manualCount = totalCount;
        }


        /// <summary>
        /// 显示总数
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            try {
                // The grid paints first, so the number is drawn on top of the top-left corner
                // cell.
                base.OnPaint(e);

                if (!DispalyTotalInfo) {
                    return;
                }

                int count = 0;
                if (_manualCount <= 0) {
                    // Hidden rows are not counted.
                    foreach (DataGridViewRow row in this.Rows) {
                        if (row.Visible) {
                            count++;
                        }
                    }
                }
                else {
                    count = _manualCount;
                }

                string numStr = "" + count;

                SizeF sizeF = e.Graphics.MeasureString(numStr, this.Font);

                // Centers the text in the corner cell. With RowHeadersWidth 65 and text 15 wide,
                // startX = (65 - 15) / 2 = 25; the vertical position is shifted 2 pixels below
                // center.
                float startX = (RowHeadersWidth - sizeF.Width) / 2.0F;
                float startY = (ColumnHeadersHeight - sizeF.Height) / 2.0F + 2;


                e.Graphics.DrawString(numStr, this.Font, new SolidBrush(this.ForeColor), startX, startY);
            }
            catch (Exception ex) {
                // Any failure while painting, including one in base.OnPaint, is passed to
                // Log.WriteLog instead of being thrown.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
        }
    }

    /// <summary>
    /// Carries a single Checked flag that is fixed at construction and read-only afterwards.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs {
        private bool _bChecked;

        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked) {
            _bChecked = bChecked;
        }

        public bool Checked {
            get {
                return _bChecked;
            }
        }
    }
}
