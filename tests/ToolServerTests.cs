/*
 * Unit tests for two host pieces that need no server: the view history of ToolViewBase, driven
 * through a stub tool, and Sys_shop's mapping of DataTable rows to entities and its joining of
 * column values into SQL-ready lists.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another rather than in parallel.
    /// </summary>
    [Collection("ToolServer")]
    public class ToolServerTests
    {
        /// <summary>
        /// Implements the abstract tool members as no-ops so only the base class's view handling is
        /// exercised.
        /// </summary>
        class TestToolView : ToolViewBase
        {
            public override void InitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList) { needUpdateBaseDataTypeList = null; }
            public override void OpenTool() { }
            public override void CloseTool(bool beforeAppExit, out bool cancelClose, params string[] parms) { cancelClose = false; }
            public override void OpenAdvert() { }
        }

        /// <summary>
        /// Three distinct types, because the history replaces a view by its type rather than by
        /// instance.
        /// </summary>
        class ListView : UserControl { }
        class EditView : UserControl { }
        class DetailView : UserControl { }

        [Fact]
        public void ViewHistoryDisplaysGoesBackAndClamps()
        {
            TestToolView tool = new TestToolView();
            ListView list = new ListView();
            EditView edit = new EditView();
            DetailView detail = new DetailView();
            tool.DisplayView(list);
            tool.DisplayView(edit);
            tool.DisplayView(detail);
            Assert.Same(detail, tool.GetCurrentDisplayView());
            // Displaying a newer view hides the earlier ones.
            Assert.False(list.Visible);

            // 正数按-1处理：后退一步
            tool.DisplayHistoryControl(3);
            Assert.Same(edit, tool.GetCurrentDisplayView());

            // 超出最早的视图时停在第一个
            tool.DisplayView(detail);
            // Detail sits two places after list, so five steps back would land three before the
            // start and is clamped to list.
            tool.DisplayHistoryControl(-5);
            Assert.Same(list, tool.GetCurrentDisplayView());

            // 同类型的新实例替换旧实例，并成为最新的一个
            EditView edit2 = new EditView();
            tool.DisplayView(edit2);
            // The old edit is removed rather than kept, leaving three views with edit2 last and
            // detail one step back.
            Assert.Equal(3, tool.Controls.Count);
            Assert.Same(edit2, tool.Controls[2]);
            Assert.Same(detail, tool.GetHistoryControl(-1));
        }

        [Fact]
        public void EntityKeepsValuesByColumnAndJoinsThemForSql()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("sysid", typeof(int));
            dt.Columns.Add("username", typeof(string));
            dt.Columns.Add("orderDeadLine", typeof(System.DateTime));
            // The padded name with a quote checks trimming and quote doubling below; the second
            // row's null date checks DBNull handling.
            dt.Rows.Add(1, 5, " a'b ", new System.DateTime(2030, 1, 2));
            dt.Rows.Add(2, 7, "c", System.DBNull.Value);

            IList<Sys_shop> shops = Sys_shop.TransDataTableToEntityList(dt);

            Assert.Equal(2, shops.Count);
            Assert.Equal(5, shops[0].Sysid);
            Assert.Equal(new System.DateTime(2030, 1, 2), shops[0].OrderDeadLine);
            shops[1].Sysid = (int)Sys_shop.Sys_ID.Taobao;
            // The setter writes through to the entity's column store under the lower-case column
            // name.
            Assert.Equal(1, shops[1].EntityCustom["sysid"]);
            Assert.Equal("sys_shop", shops[1].EntityCustom.Name);

            Assert.Equal("1,2", Sys_shop.ConnectValuesWithChar(shops, "id", WrapCharType.None, false));
            Assert.Equal("'a''b','c'", Sys_shop.ConnectValuesWithChar(shops, "username", WrapCharType.SingleQuot, true));
            // An empty list yields null, not an empty string.
            Assert.Null(Sys_shop.ConnectValuesWithChar(new List<Sys_shop>(), "id", WrapCharType.None, false));
        }
    }
}
