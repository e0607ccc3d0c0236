using System;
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
        internal const string Header = "CreateTime,LogLevel,ModuleName,Description,RequestID,ThreadID,TraceType,UserID,GroupId";

        /// <summary>
        /// 写入临时日志文件并返回路径
        /// </summary>
        internal static string WriteLog(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
            return path;
        }

        private static LogContainer Load(string path, LogFilter filter = null)
        {
            LogConsts.MaxReadCount = 10000;
            var container = new LogContainer();
            if (filter != null)
            {
                container.FilterGroups(filter);
            }
            var done = new ManualResetEventSlim();
            container.WorkDown += (work, start) => done.Set();
            container.LoadLogFileAsync(path);
            Assert.True(done.Wait(10000));
            return container;
        }

        [Fact]
        public void OpenFile_BuildsGroupsTreeAndCounts()
        {
            var container = Load(WriteLog(Header,
                "2026-12-01 10:00:00.000,Info,Order,开始下单,1001,7,Begin,42,1",
                "2026-12-01 10:00:00.040,Debug,Order,\"校验库存, 通过\",1001,7,Default,42,",
                "2026-12-01 10:00:00.250,Info,Order,下单结束,1001,7,End,42,1",
                "2026-12-01 10:00:01.000,Warn,User,登录,1002,8,Default,43,"));

            Assert.Equal(new long?[] { 1001, 1002 }, container.Groups.Select(g => g.RequestID).ToArray());
            var begin = container.Groups[0].Logs.Single();
            Assert.Equal("下单", begin.Description);
            Assert.Equal(250, begin.TimeUsed.TotalMilliseconds);
            Assert.Equal("校验库存, 通过", begin.Children.Single().Description);
            Assert.Equal("【用时：250.00 ms】 请求ID: 1001", container.Groups[0].ToString());
            Assert.Equal(2, container.VisibleGroupCount);
            Assert.Equal(3, container.VisibleLogCount);
        }
    }
}
