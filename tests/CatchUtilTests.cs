using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CatchUtil;
using CatchUtil.View;
using Xunit;

namespace Tests
{
    public class CatchUtilTests
    {
        [Fact]
        public void PublicApiRetriesTheNativeLibraryThenReturnsNull()
        {
            // The native library stand-in answers every call with an error reply: the call is
            // repeated 6 times, 2 s apart, and then gives null.
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Null(PublicAPI.GetAliShopCatByAssembly("123"));
            Assert.InRange(watch.ElapsedMilliseconds, 11500, 30000);
        }

        [Fact]
        public void HeaderCheckBoxChecksAndClearsAllRows()
        {
            using (Form form = new Form())
            {
                GridViewWithCheckBox grid = new GridViewWithCheckBox();
                grid.Columns.Add("title", "title");
                grid.AddCheckBoxColumn();
                form.Controls.Add(grid);
                form.Show();
                for (int i = 0; i < 3; i++)
                {
                    grid.AddNewRow(new DataGridViewRow());
                }
                DataGridViewCheckBoxHeaderCell header = (DataGridViewCheckBoxHeaderCell)grid.Columns[GridViewWithCheckBox.CHECKBOXCOLUMNNAME].HeaderCell;

                ClickHeader(grid);
                Assert.Equal(CheckBoxState.CheckedNormal, header.ChkState);
                Assert.Equal(3, grid.SelectedRows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Assert.True((bool)row.Cells[GridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value);
                }

                ClickHeader(grid);
                Assert.Equal(CheckBoxState.UncheckedNormal, header.ChkState);
                Assert.Equal(0, grid.SelectedRows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Assert.False((bool)row.Cells[GridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value);
                }
            }
        }

        [Fact]
        public void PicturePreviewShowsAgainAfterItsWindowWasClosed()
        {
            using (Form form = new Form())
            using (System.Drawing.Bitmap img = new System.Drawing.Bitmap(10, 10))
            {
                PreviewControl.ShowView(form, new System.Drawing.Point(300, 300), img);
                // The user closes the preview window (Alt+F4) while it shows.
                Application.OpenForms.OfType<PreviewControl>().First().Close();
                PreviewControl.ShowView(form, new System.Drawing.Point(300, 300), img);
                Assert.True(Application.OpenForms.OfType<PreviewControl>().Single().Visible);
                PreviewControl.CloseView();
            }
        }

        private static void ClickHeader(DataGridView grid)
        {
            // A left click in the middle of the check-box column's header, as the grid receives it.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, -1, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }
    }
}
