/*
 * Exercises LogContainer without any UI. Each test writes CSV rows to a temporary file with
 * WriteLog and loads it through Load, which blocks until WorkDone fires. It then checks the
 * grouped requests, the Begin/End tree, error messages, elapsed times and filter results. Visible
 * walks the result the way the tree shows it, descending only through visible groups and visible
 * parents, so its output is what a user would see. Load resets LogConsts.MaxReadCount on every
 * call because the UI tests lower that shared static value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// LogConsts.MaxReadCount 是静态的，控件测试还需要同一个界面线程，所以不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogViewer.Tests
{
    public class LogContainerTests
    {
        /// <summary>
        /// Column order that every data row below follows. The last column, GroupId, pairs a Begin
        /// row with its End row, and ordinary rows leave it empty.
        /// </summary>
        internal const string Header = "CreateTime,LogLevel,ModuleName,Description,RequestID,ThreadID,TraceType,UserID,GroupId";

        /// <summary>
        /// 写入临时日志文件并返回路径
        /// </summary>
        internal static string WriteLog(params string[] lines)
        {
            // The GUID in N format (32 hex digits, no dashes) gives every call its own file, so
            // tests never read each other's data.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            // Every line ends with CRLF, the last one included. Called with no arguments, this
            // writes an empty file, which the header test relies on.
            File.WriteAllText(path, string.Concat(lines.Select(line => line + "\r\n")));
            return path;
        }

        /// <summary>
        /// Makes a load synchronous for the caller. It applies the optional filter first, starts
        /// the background read and waits up to ten seconds for WorkDone, failing the test on
        /// timeout.
        /// </summary>
        private static LogContainer Load(string path, LogFilter filter = null)
        {
            // A UI paging test sets this static to 5. The value 10000 is large enough that every
            // small file here fits on one page.
            LogConsts.MaxReadCount = 10000;
            var container = new LogContainer();
            if (filter != null)
            {
                // The filter is applied before any groups exist. The last assertion of the filter
                // test relies on the container keeping it and applying it to the groups the load
                // builds.
                container.FilterGroups(filter);
            }
            var done = new ManualResetEventSlim();
            // The handler ignores both arguments, so any completed work, including an interrupted
            // read, releases the wait.
            container.WorkDone += (work, start) => done.Set();
            container.LoadLogFileAsync(path);
            Assert.True(done.Wait(10000));
            return container;
        }

        [Fact]
        public void OpenFile_BuildsGroupsTreeAndCounts()
        {
            // The Begin row's description is expected without its leading 开始. The quoted field
            // containing a comma must parse as a single column.
            var container = Load(WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,Order,开始下单,1001,7,Begin,42,1",
                "2026-12-01 10:00:00.040,Debug,Order,\"校验库存, 通过\",1001,7,Default,42,",
                "2026-12-01 10:00:00.250,Info,Order,下单结束,1001,7,End,42,1",
                "2026-12-01 10:00:01.000,Warn,User,登录,1002,8,Default,43,"));

            // Groups keep the order in which their request IDs first appear in the file.
            Assert.Equal(new long?[] { 1001, 1002 }, container.Groups.Select(g => g.RequestID).ToArray());
            var begin = container.Groups[0].Logs.Single();
            Assert.Equal("下单", begin.Description);
            // End at .250 minus Begin at .000 gives 250 ms. The Debug row between them becomes the
            // Begin node's only child.
            Assert.Equal(250, begin.TimeUsed.TotalMilliseconds);
            Assert.Equal("校验库存, 通过", begin.Children.Single().Description);
            // The group label shows the elapsed time with two decimals, followed by the request
            // ID.
            Assert.Equal("【用时：250.00 ms】 请求ID: 1001", container.Groups[0].ToString());
            Assert.Equal(2, container.VisibleGroupCount);
            // The count is three, not four, because the End row folds into its Begin node. That
            // leaves Begin, its Debug child and the Warn row.
            Assert.Equal(3, container.VisibleLogCount);

            // 读取中途关闭（读取出错），仍然报告完成
            LogConsts.MaxReadCount = 10000;
            container = new LogContainer();
            var done = new ManualResetEventSlim();
            container.WorkDone += (work, start) => done.Set();
            // The 10000 identical rows make a file large enough that Dispose is called while it is
            // still being read. The test only requires that WorkDone still fires.
            container.LoadLogFileAsync(WriteLog(new[] { Header }.Concat(Enumerable.Repeat("2026-12-01 10:00:00.000,Info,A,行,1,1,Default,1,", 10000)).ToArray()));
            container.Dispose();
            Assert.True(done.Wait(10000));
        }

        /// <summary>
        /// 可见分组中可见日志的内容，只经过可见的父日志
        /// </summary>
        private static List<string> Visible(LogContainer container)
        {
            var result = new List<string>();
            // Declared as null first so the lambda can refer to itself and recurse into children.
            Action<Log> walk = null;
            walk = log =>
            {
                // An invisible log hides its whole subtree, even children that are themselves
                // marked visible.
                if (log.Visible)
                {
                    result.Add(log.Description);
                    log.Children.ForEach(walk);
                }
            };
            container.Groups.Where(g => g.Visible).SelectMany(g => g.Logs).ToList().ForEach(walk);
            return result;
        }

        [Fact]
        public void FileHeader_EmptyOrWrongHeaderThrows_BadRowsAreSkipped()
        {
            var container = new LogContainer();
            // Header checks run before any background work, so LoadLogFileAsync throws straight to
            // the caller. An empty file and a header without the expected columns give different
            // messages.
            Assert.Equal("日志文件为空", Assert.Throws<Exception>(() => container.LoadLogFileAsync(WriteLog())).Message);
            Assert.Equal("不是合法的日志文件", Assert.Throws<Exception>(() => container.LoadLogFileAsync(WriteLog("Time,LogLevel", "1,Info"))).Message);

            // Three bad rows are skipped without failing the load: one shorter than the header,
            // one with an unparsable time and one whose level does not match the enum's exact
            // casing. Only the last row survives.
            container = Load(WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,A,短行,1",
                "不是时间,Info,A,坏时间,2,1,Default,1,",
                "2026-12-01 10:00:00.000,INFO,A,坏级别,3,1,Default,1,",
                "2026-12-01 10:00:00.000,Info,A,好行,4,1,Default,1,"));
            Assert.Equal(new[] { "好行" }, Visible(container));
        }

        [Fact]
        public void RequestTree_NestsBeginsPairsEndsAndSumsGroupTime()
        {
            // The outer Begin description must lose both its leading 开始 and its trailing Begin,
            // leaving 外层. The inner pair (GroupId 2) nests inside the outer pair (GroupId 1), and
            // the Default row between them becomes the outer's first child.
            var container = Load(WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,A,准备,1,1,Default,1,",
                "2026-12-01 10:00:00.040,Info,A,开始外层Begin,1,1,Begin,1,1",
                "2026-12-01 10:00:00.050,Info,A,步骤,1,1,Default,1,",
                "2026-12-01 10:00:00.060,Info,A,开始内层,1,1,Begin,1,2",
                "2026-12-01 10:00:00.090,Info,A,内层结束,1,1,End,1,2",
                "2026-12-01 10:00:00.140,Info,A,外层结束,1,1,End,1,1",
                "2026-12-01 10:00:00.200,Info,A,收尾,1,1,Default,1,"));

            var group = container.Groups.Single();
            Assert.Equal(new[] { "准备", "外层", "收尾" }, group.Logs.Select(l => l.Description).ToArray());
            var outer = group.Logs[1];
            Assert.Equal(new[] { "步骤", "内层" }, outer.Children.Select(l => l.Description).ToArray());
            // Outer: .040 to .140 gives 100 ms. Inner: .060 to .090 gives 30 ms.
            Assert.Equal(100, outer.TimeUsed.TotalMilliseconds);
            Assert.Equal(30, outer.Children[1].TimeUsed.TotalMilliseconds);
            Assert.Equal(new[] { "准备", "外层", "步骤", "内层", "收尾" }, Visible(container));
            // 准备到外层的 40 ms，加上外层的 100 ms；最后的收尾不计
            Assert.Equal(140, group.TimeUsed.TotalMilliseconds);
        }

        [Fact]
        public void RequestTree_FlagsUnpairedBeginsAndEnds()
        {
            // Each unpaired case has its own request: an End with no Begin, a Begin never closed,
            // an inner Begin still open when the outer End arrives, and an End whose GroupId (7)
            // matches no open Begin (6).
            var container = Load(WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,A,孤立结束,1,1,End,1,9",
                "2026-12-01 10:00:00.000,Info,A,开始未结束,2,1,Begin,1,3",
                "2026-12-01 10:00:00.000,Info,A,开始外层,3,1,Begin,1,4",
                "2026-12-01 10:00:00.010,Info,A,开始内层,3,1,Begin,1,5",
                "2026-12-01 10:00:00.050,Info,A,外层结束,3,1,End,1,4",
                "2026-12-01 10:00:00.000,Info,A,开始甲,4,1,Begin,1,6",
                "2026-12-01 10:00:00.010,Info,A,乙结束,4,1,End,1,7"));
            const string noBegin = "没有找到对应的Begin日志";
            const string noEnd = "没有找到对应的End日志";
            // Every request here ends with exactly one top-level log, so logs[i] is the root of
            // request i + 1.
            var logs = container.Groups.Select(g => g.Logs.Single()).ToArray();

            Assert.Equal(noBegin, logs[0].ErrorMsg);
            Assert.Equal(noEnd, logs[1].ErrorMsg);
            Assert.Null(logs[2].ErrorMsg);
            // The outer pair closes normally at 50 ms even though its inner Begin never ended.
            // Only the inner node carries the error.
            Assert.Equal(50, logs[2].TimeUsed.TotalMilliseconds);
            Assert.Equal(noEnd, logs[2].Children.Single().ErrorMsg);
            // With mismatched GroupIds, Begin 6 stays open and the stray End 7 nests under it,
            // flagged as missing its Begin.
            Assert.Equal(noEnd, logs[3].ErrorMsg);
            Assert.Equal(noBegin, logs[3].Children.Single().ErrorMsg);
        }

        [Fact]
        public void FilterRules_LevelsIdsTextTimeAndConsoleBeat()
        {
            string path = WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,Order,Pay OK,1,1,Default,1,",
                "2026-12-01 10:00:00.000,Error,Order,扣款失败,1,1,Default,1,",
                "2026-12-01 10:00:01.000,Debug,User,查询用户,2,2,Default,2,",
                "2026-12-01 10:00:02.000,Info,Web,开始/Common/ConsoleTestPage.aspx,3,3,Begin,3,1",
                "2026-12-01 10:00:02.010,Info,Web,心跳子项,3,3,Default,3,",
                "2026-12-01 10:00:02.020,Info,Web,心跳结束,3,3,End,3,1",
                "2026-12-01 10:00:03.000,Info,Job,开始任务,4,4,Begin,4,2",
                "2026-12-01 10:00:03.500,Info,Job,任务结束,4,4,End,4,2");
            var container = Load(path);
            // With the default filter, request 3 (the ConsoleTestPage beat) is hidden. The Job
            // pair shows as one node, 任务.
            Assert.Equal(new[] { "Pay OK", "扣款失败", "查询用户", "任务" }, Visible(container));

            // Turning off All and Info leaves Error and Debug visible. Inside request 1, only the
            // Info row disappears.
            container.FilterGroups(new LogFilter { LogLevelAll = false, LogLevelInfo = false });
            Assert.Equal(new[] { "扣款失败", "查询用户" }, Visible(container));
            // With LogLevelAll left at its default, clearing Info alone hides nothing, and all
            // four visible logs remain.
            container.FilterGroups(new LogFilter { LogLevelInfo = false });
            Assert.Equal(4, container.VisibleLogCount);

            container.FilterGroups(new LogFilter { RequestID = 1 });
            Assert.Equal(new[] { "Pay OK", "扣款失败" }, Visible(container));
            container.FilterGroups(new LogFilter { UserID = 2 });
            Assert.Equal(new[] { "查询用户" }, Visible(container));
            // Description matching ignores case, so lowercase pay ok finds Pay OK.
            container.FilterGroups(new LogFilter { DescContains = "pay ok" });
            Assert.Equal(new[] { "Pay OK" }, Visible(container));
            // Only the Job pair, at 500 ms, passes a 100 ms minimum.
            container.FilterGroups(new LogFilter { MinTimeUsed = 100 });
            Assert.Equal(new[] { "任务" }, Visible(container));
            // Turning the beat filter off shows the page path as the Begin description, with 开始
            // removed, plus its Default child.
            container.FilterGroups(new LogFilter { IgnoreConsoleBeat = false, RequestID = 3 });
            Assert.Equal(new[] { "/Common/ConsoleTestPage.aspx", "心跳子项" }, Visible(container));

            // 没有日志内容和模块名称列的文件，按文字过滤时这些日志不匹配
            container = Load(WriteLog("CreateTime,LogLevel,RequestID", "2026-12-01 10:00:00.000,Info,1"));
            // Both text filters fail on a row that has no such column, so the only group is
            // hidden.
            container.FilterGroups(new LogFilter { DescContains = "a" });
            Assert.Equal(0, container.VisibleGroupCount);
            container.FilterGroups(new LogFilter { ModuleNameContains = "a" });
            Assert.Equal(0, container.VisibleGroupCount);

            // 先设定的过滤条件在下一次加载时仍然生效
            Assert.Equal(new[] { "查询用户" }, Visible(Load(path, new LogFilter { ThreadID = 2 })));
        }
    }
}
