/*
 * UI tests that drive LogViewerCtrl through the Viewer harness. They check what the tree, detail
 * pane, filter panel, status bar and paging labels show. Each test writes a log with the shared
 * header, loads it with Viewer.Load and wraps any action that starts background work, such as
 * paging or refresh, in Viewer.Wait. That way the tree is rebuilt before the assertions. Child
 * nodes appear only after their parent is expanded and messages are pumped, so tests call Expand
 * followed by Application.DoEvents.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogViewer.Tests
{
    public class ViewerTests
    {
        private const string H = LogContainerTests.Header;

        /// <summary>
        /// Returns the texts of direct children only. Deeper levels are not included.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void BrowseTree_GroupNodesPlaceholdersRedLinesAndCutText()
        {
            // A 150-character description, long enough that its node text gets shortened. The
            // assertion below expects 103 characters ending in three dots.
            string longText = new string('长', 150);
            using (var viewer = new Viewer())
            {
                viewer.Load(LogContainerTests.WriteLog(H,
                    "2026-12-01 10:00:00.000,Info,Order,开始下单,1001,7,Begin,42,1",
                    "2026-12-01 10:00:00.010,Debug,Order,校验库存,1001,7,Default,42,",
                    "2026-12-01 10:00:00.020,Error,Pay,扣款失败,1001,7,Default,42,",
                    "2026-12-01 10:00:00.250,Info,Order,下单结束,1001,7,End,42,1",
                    "2026-12-01 10:00:01.000,Info,User," + longText + ",1002,8,Default,43,"));

                var groups = Viewer.Field<LogContainer>(viewer.Ctrl, "_logContainer").Groups;
                // Top-level nodes use the groups' own ToString texts, in the container's order.
                Assert.Equal(groups.Select(g => g.ToString()).ToArray(), Texts(viewer.Tree.Nodes));

                TreeNode begin = viewer.Tree.Nodes[0].Nodes[0];
                // Before expansion, the Begin node holds a single FakeTreeNode. That placeholder
                // gives it an expander without building the real children.
                Assert.IsType<FakeTreeNode>(begin.Nodes.Cast<TreeNode>().Single());
                begin.Expand();
                Application.DoEvents();
                // Children are the rows between Begin and End; the End row itself is not listed.
                // Times show hundredths, so .010 appears as 10:00:00.01.
                Assert.Equal(new[] { "【Debug】【时间：10:00:00.01】 校验库存", "【Error】【时间：10:00:00.02】 扣款失败" }, Texts(begin.Nodes));
                Assert.NotEqual(Color.Red, begin.Nodes[0].ForeColor);
                // The Error row is drawn red, and the Debug row is not.
                Assert.Equal(Color.Red, begin.Nodes[1].ForeColor);

                string cut = viewer.Tree.Nodes[1].Nodes[0].Text;
                Assert.Equal(103, cut.Length);
                Assert.EndsWith("长...", cut);
            }
        }

        [Fact]
        public void DetailPane_ShowsSelectedLogGroupOrNothing()
        {
            using (var viewer = new Viewer())
            {
                viewer.Load(LogContainerTests.WriteLog(H,
                    "2026-12-01 10:00:00.000,Info,Order,开始下单,1001,7,Begin,42,1",
                    "2026-12-01 10:00:00.250,Info,Order,下单结束,1001,7,End,42,1",
                    "2026-12-01 10:00:01.000,Warn,User,第一行\\r\\n第二行,1002,8,Default,43,"));
                // Right after the load, the first group is selected, so the pane already shows
                // request 1001.
                var detail = viewer.Get<LogDetailCtrl>("logDetailCtrl1");
                TextBox requestID = Viewer.Field<TextBox>(detail, "tbRequestID");

                // 加载后选中第一个分组
                Assert.Equal("1001", requestID.Text);
                // The elapsed time is the group's 250 ms. The creation time is shown to
                // hundredths.
                Assert.Equal("250.00 ms", Viewer.Field<TextBox>(detail, "tbTimeUsed").Text);
                Assert.Equal("2026-12-01 10:00:00.00", Viewer.Field<TextBox>(detail, "tbCreateTime").Text);

                // Selecting a log node switches the pane to that log's request and fields.
                viewer.Tree.SelectedNode = viewer.Tree.Nodes[1].Nodes[0];
                Application.DoEvents();
                Assert.Equal("1002", requestID.Text);
                Assert.Equal("Warn", Viewer.Field<TextBox>(detail, "tbLogLevel").Text);
                Assert.Equal("User", Viewer.Field<TextBox>(detail, "tbModuleName").Text);
                // The file holds backslash-r-backslash-n as literal characters, and the
                // description box is expected to show them as a real line break.
                Assert.Equal(new[] { "第一行", "第二行" }, Viewer.Field<TextBox>(detail, "tbDescription").Lines);

                // A header-only file yields no groups, so nothing is selected and the pane is
                // emptied rather than keeping the old log.
                viewer.Load(LogContainerTests.WriteLog(H));
                Assert.Null(detail.Log);
                Assert.Equal("", requestID.Text);
            }
        }

        [Fact]
        public void Sort_ByTimeUsedThenBackToRecordOrder()
        {
            using (var viewer = new Viewer())
            {
                // Three requests lasting 100, 300 and 200 ms, in file order.
                viewer.Load(LogContainerTests.WriteLog(H,
                    "2026-12-01 10:00:00.000,Info,A,开始,1,1,Begin,1,1",
                    "2026-12-01 10:00:00.100,Info,A,结束,1,1,End,1,1",
                    "2026-12-01 10:00:01.000,Info,A,开始,2,1,Begin,1,2",
                    "2026-12-01 10:00:01.300,Info,A,结束,2,1,End,1,2",
                    "2026-12-01 10:00:02.000,Info,A,开始,3,1,Begin,1,3",
                    "2026-12-01 10:00:02.200,Info,A,结束,3,1,End,1,3"));
                var sortType = viewer.Get<ComboBox>("cbSortType");

                // Index 1 orders groups by elapsed time, longest first.
                sortType.SelectedIndex = 1;
                Assert.Equal(new[] { "【用时：300.00 ms】 请求ID: 2", "【用时：200.00 ms】 请求ID: 3", "【用时：100.00 ms】 请求ID: 1" },
                    Texts(viewer.Tree.Nodes));

                // Index 0 brings back file order, so the previous sort did not permanently reorder
                // the groups.
                sortType.SelectedIndex = 0;
                Assert.Equal(new[] { "【用时：100.00 ms】 请求ID: 1", "【用时：300.00 ms】 请求ID: 2", "【用时：200.00 ms】 请求ID: 3" },
                    Texts(viewer.Tree.Nodes));
            }
        }

        [Fact]
        public void FilterPanel_FiltersClearsAndShowsProblemsOnly()
        {
            using (var viewer = new Viewer())
            {
                viewer.Load(LogContainerTests.WriteLog(H,
                    "2026-12-01 10:00:00.000,Info,Pay,支付成功,1,1,Default,1,",
                    "2026-12-01 10:00:00.010,Info,Pay,查询订单,1,1,Default,1,",
                    "2026-12-01 10:00:01.000,Info,User,查询用户,2,1,Default,1,",
                    "2026-12-01 10:00:02.000,Info,Job,开始外层,3,1,Begin,1,5",
                    "2026-12-01 10:00:02.010,Info,Job,开始内层,3,1,Begin,1,6",
                    "2026-12-01 10:00:02.020,Info,Job,处理,3,1,Default,1,",
                    "2026-12-01 10:00:02.030,Info,Job,外层结束,3,1,End,1,5"));
                var panel = viewer.Get<LogFilterCtrl>("logFilterCtrl1");
                var count = viewer.Get<ToolStripStatusLabel>("slLogCount");
                // Six valid logs: two Pay rows, one User row, and the outer Begin, inner Begin and
                // 处理 row. The outer End folds into its Begin.
                Assert.Equal("结果中包含【3】个请求，【6】条有效日志", count.Text);

                Viewer.Field<TextBox>(panel, "tbLogDesc").Text = "支付";
                Viewer.Click(Viewer.Field<Button>(panel, "btnFilter"));
                // Request 1 stays a group with its full 10 ms, but only the matching row is listed
                // beneath it.
                Assert.Equal(new[] { "【用时：10.00 ms】 请求ID: 1" }, Texts(viewer.Tree.Nodes));
                Assert.Equal(new[] { "【Info】【时间：10:00:00.00】 支付成功" }, Texts(viewer.Tree.Nodes[0].Nodes));
                Assert.Equal("结果中包含【1】个请求，【1】条有效日志", count.Text);

                Viewer.Click(Viewer.Field<Button>(panel, "btnClearFilter"));
                // After Clear and a new filter click, the counts return to the unfiltered 3
                // requests and 6 logs.
                Viewer.Click(Viewer.Field<Button>(panel, "btnFilter"));
                Assert.Equal("结果中包含【3】个请求，【6】条有效日志", count.Text);

                Viewer.Field<CheckBox>(panel, "cbShowProblemLogOnly").Checked = true;
                Viewer.Click(Viewer.Field<Button>(panel, "btnFilter"));
                // Only request 3 has a problem. Two logs remain: the outer Begin, kept as the path
                // to the fault, and the inner Begin that never got its End.
                Assert.Equal("结果中包含【1】个请求，【2】条有效日志", count.Text);
                TreeNode outer = viewer.Tree.Nodes.Cast<TreeNode>().Single().Nodes[0];
                outer.Expand();
                Application.DoEvents();
                // The inner node's text ends with its error message.
                Assert.Equal(new[] { "【Info】【时间：10:00:02.01】 内层【错误：没有找到对应的End日志】" }, Texts(outer.Nodes));
                outer.Nodes[0].Expand();
                Application.DoEvents();
                // 处理 is not a problem log, so the inner node has no children under this filter.
                Assert.Empty(outer.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void Pages_SplitRequestStaysWholeAndPagesGoBackAndForth()
        {
            // 每个请求三行，每页 5 行：请求 1001 跨过第一页的末尾
            var lines = Enumerable.Range(0, 15).Select(i =>
                string.Format("2026-12-01 10:00:{0:00}.000,Info,M,第{1}行,{2},1,Default,1,", i, i + 1, 1000 + i / 3));
            // Row i has second i and request 1000 + i / 3. So requests 1000 to 1004 each get three
            // consecutive rows, for example i = 4 gives request 1001.
            string path = LogContainerTests.WriteLog(new[] { H }.Concat(lines).ToArray());
            using (var viewer = new Viewer())
            {
                // Five rows per page: page 1 reads rows 1 to 5, which stops two rows into request
                // 1001.
                LogConsts.MaxReadCount = 5;
                viewer.Load(path);
                var next = viewer.Get<Label>("lblNextPage");
                var prev = viewer.Get<Label>("lblPrevPage");
                string[] page1 = viewer.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text + "/" + n.Nodes.Count).ToArray();
                // Request 1001 is completed on page 1 with all 3 children. Each group spans its
                // first to third row, two seconds apart, hence 2000 ms.
                Assert.Equal(new[] { "【用时：2000.00 ms】 请求ID: 1000/3", "【用时：2000.00 ms】 请求ID: 1001/3" }, page1);
                Assert.True(next.Visible);
                Assert.False(prev.Visible);

                viewer.Wait(() => Viewer.Click(next));
                // Page 2 starts at request 1002. The remaining row of 1001 is not shown again.
                Assert.Equal(new[] { "【用时：2000.00 ms】 请求ID: 1002", "【用时：2000.00 ms】 请求ID: 1003" }, Texts(viewer.Tree.Nodes));
                Assert.True(prev.Visible);

                viewer.Wait(() => Viewer.Click(prev));
                // Going back rebuilds page 1 exactly as before, including the whole request 1001.
                Assert.Equal(page1, viewer.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text + "/" + n.Nodes.Count).ToArray());

                viewer.Wait(() => Viewer.Click(next));
                viewer.Wait(() => Viewer.Click(next));
                // Page 3 holds only the last request, with all three rows. The next label hides
                // because the file ends here.
                Assert.Equal(new[] { "【用时：2000.00 ms】 请求ID: 1004" }, Texts(viewer.Tree.Nodes));
                Assert.Equal(3, viewer.Tree.Nodes[0].Nodes.Count);
                Assert.False(next.Visible);
                Assert.Equal("当前第3页", viewer.Get<Label>("lblPagePrompt").Text);

                // 换一个文件后，上一个文件跨页带过去的请求 1001 不再被跳过
                viewer.Load(LogContainerTests.WriteLog(new[] { H }.Concat(Enumerable.Repeat(lines.First().Replace(",1000,", ",2000,"), 5))
                    .Concat(lines.Skip(3).Take(2)).ToArray()));
                // The new file has five rows of request 2000, then rows 3 and 4 (request 1001).
                // That places 1001 on page 2, which must show it, at 1000 ms between seconds 3 and
                // 4.
                viewer.Wait(() => Viewer.Click(next));
                Assert.Equal(new[] { "【用时：1000.00 ms】 请求ID: 1001" }, Texts(viewer.Tree.Nodes));

                // 向后看的行都属于带过来的请求时，窗口之后的行仍然能翻页看到
                LogConsts.MaxReadCount = 10000;
                // One Begin row followed by 12000 rows of the same request, more than a 10000-row
                // page. Since the Begin never closes, every later row belongs to it.
                viewer.Load(LogContainerTests.WriteLog(new[] { H, lines.First().Replace("Default", "Begin") }.Concat(Enumerable.Repeat(lines.First(), 12000)).ToArray()));
                Assert.True(next.Visible);
                viewer.Wait(() => Viewer.Click(next));
                // Page 2 is not empty: its group has exactly one top-level log.
                Assert.Single(viewer.Tree.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void Refresh_LoadsAppendedLines()
        {
            string path = LogContainerTests.WriteLog(H, "2026-12-01 10:00:00.000,Info,A,第一行,1,1,Default,1,");
            using (var viewer = new Viewer())
            {
                viewer.Load(path);
                // Appended after the first load, so only a reload from Refresh can show it.
                File.AppendAllText(path, "2026-12-01 10:00:01.000,Info,A,新加的行,2,1,Default,1,\r\n");

                viewer.Wait(() => viewer.Get<Button>("btnRefresh").PerformClick());
                // Each single-row group has zero elapsed time.
                Assert.Equal(new[] { "【用时：0.00 ms】 请求ID: 1", "【用时：0.00 ms】 请求ID: 2" }, Texts(viewer.Tree.Nodes));
            }
        }

        [Fact]
        public void CloseFile_EmptiesTreeTextsAndDisablesButtons()
        {
            using (var viewer = new Viewer())
            {
                viewer.Load(LogContainerTests.WriteLog(H, "2026-12-01 10:00:00.000,Info,A,一行,1,1,Default,1,"));
                var close = viewer.Get<Button>("btnCloseFile");
                Assert.True(close.Enabled);

                // Closing is checked straight after the click, with no Wait.
                close.PerformClick();
                Assert.Empty(viewer.Tree.Nodes);
                Assert.Equal("", viewer.Get<TextBox>("tbLogFile").Text);
                Assert.Equal("", viewer.Get<ToolStripStatusLabel>("slLogCount").Text);
                Assert.Equal("", viewer.Get<ToolStripStatusLabel>("slNotify").Text);
                Assert.False(close.Enabled);
                Assert.False(viewer.Get<Button>("btnRefresh").Enabled);
                // The page-size box stays enabled when no file is open.
                Assert.True(viewer.Get<ComboBox>("cbLogsInPage").Enabled);
            }
        }

        [Fact]
        public void ExpandMenu_SecondLevelAndAll()
        {
            using (var viewer = new Viewer())
            {
                viewer.Load(LogContainerTests.WriteLog(H,
                    "2026-12-01 10:00:00.000,Info,A,开始一级,1,1,Begin,1,1",
                    "2026-12-01 10:00:00.010,Info,A,开始二级,1,1,Begin,1,2",
                    "2026-12-01 10:00:00.020,Info,A,三级,1,1,Default,1,",
                    "2026-12-01 10:00:00.030,Info,A,二级结束,1,1,End,1,2",
                    "2026-12-01 10:00:00.040,Info,A,一级结束,1,1,End,1,1"));
                TreeNode group = viewer.Tree.Nodes[0];
                viewer.Tree.SelectedNode = group;

                // Expanding to the second level opens the selected group and its first-level nodes
                // but leaves deeper nodes collapsed.
                viewer.Get<ToolStripMenuItem>("tsmExpand2").PerformClick();
                TreeNode first = group.Nodes[0];
                Assert.True(group.IsExpanded);
                Assert.True(first.IsExpanded);
                TreeNode second = first.Nodes[0];
                Assert.False(second.IsExpanded);

                // Expand all also builds and opens the deeper placeholder levels, so the Default
                // row inside the second Begin becomes a real node.
                viewer.Get<ToolStripMenuItem>("tsmExpandAll").PerformClick();
                Assert.True(second.IsExpanded);
                Assert.Equal("【Info】【时间：10:00:00.02】 三级", second.Nodes[0].Text);
            }
        }

        [Fact]
        public void FilterPanel_LevelBoxesFollowAll()
        {
            using (var viewer = new Viewer())
            {
                var panel = viewer.Get<LogFilterCtrl>("logFilterCtrl1");
                var all = Viewer.Field<CheckBox>(panel, "cbLevelAll");
                var levels = new[] { "Trace", "Debug", "Info", "Warn", "Error", "Fatal" }
                    .Select(l => Viewer.Field<CheckBox>(panel, "cbLevel" + l)).ToArray();

                // Unchecking one level unchecks All and leaves the other five checked.
                levels[2].Checked = false;
                Assert.False(all.Checked);
                Assert.Equal(5, levels.Count(c => c.Checked));

                // Once all six levels are checked again, All is checked as well.
                levels[2].Checked = true;
                Assert.True(all.Checked);

                // Unchecking All clears every level box.
                all.Checked = false;
                Assert.DoesNotContain(levels, c => c.Checked);
            }
        }
    }
}
