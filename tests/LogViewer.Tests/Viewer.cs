/*
 * Test harness that shows the real MainForm on the test thread and reaches the private controls of
 * LogViewerCtrl through reflection. A WindowsFormsSynchronizationContext is installed before the
 * form is built, so work posted through it runs on this thread whenever Application.DoEvents pumps
 * messages. Wait subscribes to the container's WorkDone, runs an action and pumps until the
 * handler fires or 20 seconds pass. Load and the paging clicks in the tests are built on Wait.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LogViewer.Tests
{
    /// <summary>
    /// 显示 MainForm，按名字取 LogViewerCtrl 的私有控件，并在测试线程上处理消息直到后台工作完成。
    /// </summary>
    internal sealed class Viewer : IDisposable
    {
        /// <summary>
        /// NonPublic is needed both for the designer's private fields and for Control's protected
        /// OnClick.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly MainForm _form;
        public readonly LogViewerCtrl Ctrl;

        public Viewer()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _form = new MainForm();
            _form.Show();
            Ctrl = Field<LogViewerCtrl>(_form, "logViewerCtrl1");
        }

        public static T Field<T>(object owner, string name)
        {
            // If the name is wrong, GetField returns null and this line throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return Field<T>(Ctrl, name);
        }

        public TreeView Tree
        {
            get { return Get<TreeView>("tvLogs"); }
        }

        /// <summary>
        /// 像用户点击一样触发控件的 Click 事件
        /// </summary>
        public static void Click(Control control)
        {
            // Calling OnClick directly raises Click even on a Label, which has no PerformClick.
            // DoEvents then lets the resulting UI updates run.
            typeof(Control).GetMethod("OnClick", Flags).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// 执行会启动后台工作的操作，并等到 WorkDone 之后界面已重建
        /// </summary>
        public void Wait(Action start)
        {
            bool done = false;
            // Subscribed before start runs, so a completion that happens during start is not
            // missed.
            LogContainer.WorkDoneHandler handler = (work, startTime) => done = true;
            var container = Get<LogContainer>("_logContainer");
            container.WorkDone += handler;
            start();
            DateTime until = DateTime.Now.AddSeconds(20);
            // Pumps messages in 5 ms steps until WorkDone sets the flag, so results posted back to
            // this thread are handled.
            while (!done && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // Unsubscribed before the assertion, so a timeout does not leave the handler attached
            // to the container.
            container.WorkDone -= handler;
            Assert.True(done, "后台工作没有完成");
        }

        /// <summary>
        /// 与“…”按钮在对话框之后的路径相同
        /// </summary>
        public void Load(string path)
        {
            Get<TextBox>("tbLogFile").Text = path;
            // Sets the path box first, then calls the private LoadFile by reflection inside Wait.
            Wait(() => Ctrl.GetType().GetMethod("LoadFile", Flags).Invoke(Ctrl, new object[] { path }));
        }

        public void Dispose()
        {
            _form.Dispose();
        }
    }
}
