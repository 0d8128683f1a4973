using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Renrafen.ToolBox.Controls;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void CheckBoxGridKeepsTicksSelectionAndHeaderTogether()
        {
            RenrafenDataGridViewWithCheckBox grid = new RenrafenDataGridViewWithCheckBox();
            grid.Columns.Add("name", "name");
            grid.AddCheckBoxColumn();
            grid.Rows.Add(false, "a");
            grid.Rows.Add(false, "b");
            grid.Rows.Add(false, "c");
            DataGridViewCheckBoxHeaderCell header = (DataGridViewCheckBoxHeaderCell)grid.Columns[RenrafenDataGridViewWithCheckBox.CHECKBOXCOLUMNNAME].HeaderCell;

            grid.SelectAll();
            Assert.Equal(3, grid.SelectedRows.Count);
            Assert.Equal(CheckBoxState.CheckedNormal, header.ChkState);

            grid.ClearSelectRow(grid.Rows[1]);
            grid.ReverseSelect();
            Assert.True(Convert.ToBoolean(grid.Rows[1].Cells[RenrafenDataGridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value));
            Assert.False(Convert.ToBoolean(grid.Rows[0].Cells[RenrafenDataGridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value));
            Assert.Single(grid.SelectedRows);
            Assert.Equal(CheckBoxState.MixedNormal, header.ChkState);

            grid.ClearSelect();
            Assert.Empty(grid.SelectedRows);
            Assert.Equal(CheckBoxState.UncheckedNormal, header.ChkState);
        }
    }
}
