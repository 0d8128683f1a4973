/*
 * Tests for CatchUtil's network calls and its Windows Forms parts. The network tests check timing
 * and the request that actually goes out: one times the retry of the public API, and one sends a
 * listing-page request through a local HTTP proxy that records the request line. The UI tests
 * build the real controls on the test thread, show them, and drive them through non-public members
 * by reflection. They change process-wide state (the default web proxy, the synchronization
 * context, the thread-exception handler) and restore it in finally blocks, so other tests in the
 * same process are not affected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CatchUtil;
using CatchUtil.Entity;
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
            // The 11.5 s lower bound fails the test if the pauses between attempts are shortened
            // or skipped. The 30 s upper bound still lets slow machines pass but catches a call
            // that hangs.
            Assert.InRange(watch.ElapsedMilliseconds, 11500, 30000);
        }

        [Fact]
        public void ShopListingPageOf17zwdIsRequestedWithItsPageNumber()
        {
            // A listing page with the record-count marker and no item blocks gives no items.
            System.Net.IWebProxy oldProxy = System.Net.WebRequest.DefaultWebProxy;
            // The proxy answers any request with this page and keeps the request line it received,
            // so the real host is never contacted and the outgoing query can be checked
            // afterwards.
            using (HostRuleTests.ProxyCatcher proxy = new HostRuleTests.ProxyCatcher("<html><body><input id='search_record_number' /></body></html>"))
            {
                try
                {
                    // The second argument is bypassOnLocal. The requested host is not local, so
                    // the request still goes through the proxy.
                    System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(proxy.Url, true);
                    // The 3 passed as the page number must appear in condition followed by an
                    // encoded '|' (%7C). The offset=7 and count=2 pair is what this address must
                    // produce in the query.
                    Assert.Empty(CatchUtil.ZWD17.ShopProListRequest.Page("http://search1.zhenai.com/search/2?7", 3).items);
                    Assert.Contains("condition=3%7C", proxy.RequestLine);
                    Assert.Contains("&offset=7&count=2&", proxy.RequestLine);
                }
                finally
                {
                    // DefaultWebProxy is shared by the whole process, so it is put back even when
                    // an assertion fails.
                    System.Net.WebRequest.DefaultWebProxy = oldProxy;
                }
            }
        }

        [Fact]
        public void HeaderCheckBoxChecksAndClearsAllRows()
        {
            using (Form form = new Form())
            {
                // The title column is added before the check-box column, but ClickHeader clicks
                // column 0. The test therefore only passes if AddCheckBoxColumn places its column
                // first.
                GridViewWithCheckBox grid = new GridViewWithCheckBox();
                grid.Columns.Add("title", "title");
                grid.AddCheckBoxColumn();
                form.Controls.Add(grid);
                // Showing the form lays out the grid, so the header cell has a display rectangle
                // for ClickHeader to hit.
                form.Show();
                for (int i = 0; i < 3; i++)
                {
                    grid.AddNewRow(new DataGridViewRow());
                }
                // The cast throws if the check-box column's header is not the custom header cell,
                // which fails the test early.
                DataGridViewCheckBoxHeaderCell header = (DataGridViewCheckBoxHeaderCell)grid.Columns[GridViewWithCheckBox.CHECKBOXCOLUMNNAME].HeaderCell;

                // The first click checks all three rows and also selects them.
                ClickHeader(grid);
                Assert.Equal(CheckBoxState.CheckedNormal, header.ChkState);
                Assert.Equal(3, grid.SelectedRows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Assert.True((bool)row.Cells[GridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value);
                }

                // A second click on the same header reverses both effects.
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
                // The preview window is created on the first call, with the given form as owner.
                PreviewControl.ShowView(form, new System.Drawing.Point(300, 300), img);
                // The user closes the preview window (Alt+F4) while it shows.
                Application.OpenForms.OfType<PreviewControl>().First().Close();
                // After the window was closed, showing again must give a visible window. Single()
                // also fails if the closed window is still among the open forms.
                PreviewControl.ShowView(form, new System.Drawing.Point(300, 300), img);
                Assert.True(Application.OpenForms.OfType<PreviewControl>().Single().Visible);
                // Closes the shared preview so it does not stay open into later tests.
                PreviewControl.CloseView();
            }
        }

        [Fact]
        public void TaoteSearchPicturesStayWithTheirRowsWhenARowIsDeleted()
        {
            SynchronizationContext context = SynchronizationContext.Current;
            // With this context, continuations of the asynchronous picture loads are posted back
            // to this thread. They then run inside the DoEvents calls below.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Exception thrown = null;
            // An exception from a posted callback lands here instead of showing a dialog, and is
            // asserted null later.
            ThreadExceptionEventHandler handler = (s, e) => thrown = e.Exception;
            Application.ThreadException += handler;
            try
            {
                using (TaoteSearchView view = new TaoteSearchView())
                {
                    view.Show();
                    List<CatchItemUrlViewEntity> items = new List<CatchItemUrlViewEntity>();
                    for (int i = 0; i < 2; i++)
                    {
                        // Pictures of widths 5 and 6 tell the two items apart.
                        string file = Path.Combine(dir, i + ".png");
                        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(5 + i, 5)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                        // The picture address is a file URI of the local PNG, so loading needs no
                        // network.
                        items.Add(new CatchItemUrlViewEntity { ItemName = "item" + i, ItemUrl = "https://item.taobao.com/item.htm?id=" + i, colImage = new Uri(file).AbsoluteUri });
                    }
                    // InitDgv is private. The overload is chosen by its parameter type.
                    typeof(TaoteSearchView).GetMethod("InitDgv", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IList<CatchItemUrlViewEntity>) }, null).Invoke(view, new object[] { items });
                    DataGridView grid = (DataGridView)view.Controls.Find("dgvOrderList", true)[0];
                    // The user deletes the first row before the pictures have arrived.
                    grid.Rows.RemoveAt(0);
                    Stopwatch watch = Stopwatch.StartNew();
                    // Messages are pumped until the remaining row gets its picture, a callback
                    // throws, or 10 s pass.
                    while (grid.Rows[0].Cells["col2"].Value == null && thrown == null && watch.ElapsedMilliseconds < 10000)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // Extra pumping lets late callbacks run, such as the one for the deleted row,
                    // so a misplaced write or exception shows up before the asserts.
                    for (int i = 0; i < 20; i++) Application.DoEvents();
                    Assert.Null(thrown);
                    // Width 6 is item1's picture. Width 5 would mean the deleted row's picture was
                    // written into the row that moved up to index 0.
                    Assert.Equal(6, ((System.Drawing.Image)grid.Rows[0].Cells["col2"].Value).Width);
                }
            }
            finally
            {
                Application.ThreadException -= handler;
                SynchronizationContext.SetSynchronizationContext(context);
                Directory.Delete(dir, true);
            }
        }

        private static void ClickHeader(DataGridView grid)
        {
            // A left click in the middle of the check-box column's header, as the grid receives it.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, -1, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // OnMouseClick is protected, so it is called by reflection. Invoke dispatches
            // virtually, so the grid's own override handles the click.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }
    }
}
