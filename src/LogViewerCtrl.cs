/*
 * Loads a log file into a LogContainer and shows its groups and logs as a tree, with the selected
 * node's details in a side tab. Loading, paging, sorting and filtering all go through the
 * container. When the container raises WorkDone, or after a sort or filter, BuildTree rebuilds the
 * tree from the container's visible groups. The container's Notify and Progress events may arrive
 * off the UI thread, so their handlers marshal onto it with Invoke. Child logs are added lazily: a
 * FakeTreeNode placeholder marks a log that has children, and BeforeExpand swaps it for real
 * nodes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LogViewer
{
    public partial class LogViewerCtrl : UserControl
    {

        /// <summary>
        /// Longer node text is cut and given "...", so a 130-character log text shows its first 100
        /// characters plus three dots.
        /// </summary>
        private const int NODE_TEXT_MAX_LEN = 100;
        /// <summary>
        /// Owned by this control: it is disposed when replaced in CreateContainer and when the
        /// control itself is disposed.
        /// </summary>
        private LogContainer _logContainer;
        bool _fileLoaded = false;

        /// <summary>
        /// The setter only acts on a real change, so assigning the same value again does not
        /// refresh the buttons or page labels.
        /// </summary>
        bool FileLoaded
        {
            get { return _fileLoaded; }
            set
            {
                if (_fileLoaded != value)
                {
                    _fileLoaded = value;
                    btnRefresh.Enabled = _fileLoaded;
                    btnCloseFile.Enabled = _fileLoaded;
                    // The page-size box is disabled while a file is open, so a new page size only
                    // takes effect on the next load after closing.
                    cbLogsInPage.Enabled = !_fileLoaded;
                    ResetPageLables();
                }
            }
        }

        public LogViewerCtrl()
        {
            InitializeComponent();
            // Hooked so that the container is disposed together with the control.
            Disposed += new EventHandler(LogViewerCtrl_Disposed);

            tabControl1.SelectedIndex = 0;
            // This raises cbSortType_SelectedIndexChanged before CreateContainer has run, which is
            // why that handler checks for a null container.
            cbSortType.SelectedIndex = 0;
            cbLogsInPage.SelectedIndex = 0;

            // Matches the first page-size entry, since index 0 maps to 10000 in
            // cbLogsInPage_SelectedIndexChanged.
            LogConsts.MaxReadCount = 10000;
            CreateContainer();
            logFilterCtrl1.Filter += new LogFilterCtrl.LogFilterHandler(logFilterCtrl1_Filter);
        }

        /// <summary>
        /// Any previous container is disposed first, and the new one gets the same three handlers,
        /// so a closed file's data is dropped rather than cleared in place.
        /// </summary>
        private void CreateContainer()
        {
            if (_logContainer != null)
            {
                _logContainer.Dispose();

            }
            _logContainer = new LogContainer();
            _logContainer.Notify += new LogContainer.NotifyHandler(OnNotify);
            _logContainer.Progress += new LogContainer.ProgressHandler(OnProgress);
            _logContainer.WorkDone += new LogContainer.WorkDoneHandler(_logContainer_WorkDone);
        }

        /// <summary>
        /// Rebuilds the tree before marking the file as loaded; the elapsed time is shown in
        /// seconds with two decimals, so 3.456 s is shown as 3.46.
        /// </summary>
        void _logContainer_WorkDone(string work, DateTime startTime)
        {
            BuildTree();
            // After the first load FileLoaded is already true and its setter does nothing, so this
            // call is what refreshes the page labels after a page change.
            ResetPageLables();
            this.FileLoaded = true;
            this.OnNotify(string.Format("{0}用时{1}秒", work, (DateTime.Now - startTime).TotalSeconds.ToString("F2")));
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI update has run.
        /// </summary>
        void OnProgress(string message, int percent)
        {
            Action action = () =>
                {
                    // A percent of 100 is taken as completion: the message is cleared and the
                    // bar hidden instead of being set to 100.
                    if (percent == 100) //完成
                    {
                        this.slProgress.Text = "";
                        pbProgress.Visible = false;
                        return;
                    }

                    // percent must lie within the bar's range (0 to 100 by default), or setting
                    // Value throws.
                    pbProgress.Visible = true;

                    // An empty message keeps the previous text, which lets BuildTree move only the
                    // bar inside its loop.
                    if (!string.IsNullOrEmpty(message))
                    {
                        slProgress.Text = message;
                    }
                    pbProgress.Value = percent;
                };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        void OnNotify(string message)
        {
            Action action = () =>
                {
                    slNotify.Text = message;
                };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        void LogViewerCtrl_Disposed(object sender, EventArgs e)
        {
            this._logContainer.Dispose();
        }

        /// <summary>
        /// Ignored while no file is open; after filtering, the first tab is selected so the rebuilt
        /// tree and details are in view.
        /// </summary>
        void logFilterCtrl1_Filter(LogFilter filter)
        {
            if (this.FileLoaded)
            {
                this._logContainer.FilterGroups(filter);

                this.BuildTree();

                this.tabControl1.SelectedIndex = 0;
            }
        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            // The dialog starts in the current file's folder. With no file, it starts under the
            // folder read from the registry, in a year and month subfolder. The month is not
            // zero-padded, so March gives "3".
            if (this.tbLogFile.Text != "")
            {
                string path = System.IO.Path.GetDirectoryName(this.tbLogFile.Text);
                this.openFileDialog1.InitialDirectory = path;
            }
            else
            {
                string gtpPath = this.GetAppPath();

                if (!string.IsNullOrEmpty(gtpPath))
                {
                    gtpPath = Path.Combine(gtpPath, string.Format("log\\gtp-default\\{0}\\{1}", DateTime.Now.Year, DateTime.Now.Month));


                    this.openFileDialog1.InitialDirectory = gtpPath;
                }

            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tbLogFile.Text = this.openFileDialog1.FileName;

                LoadFile(this.tbLogFile.Text);
            }
        }

        /// <summary>
        /// Reads the Root value of a local-machine registry key and strips one trailing separator.
        /// It returns null when the key or the value is absent.
        /// </summary>
        private string GetAppPath()
        {
            RegistryKey gtpKey = Registry.LocalMachine.OpenSubKey("Software\\Braletor\\GTP\\6.0");
            if (gtpKey != null)
            {
                object pathObj = gtpKey.GetValue("Root");
                gtpKey.Close();
                if (pathObj != null)
                {
                    string gtpPath = pathObj.ToString();
                    if (gtpPath[gtpPath.Length - 1] == Path.DirectorySeparatorChar)
                        gtpPath = gtpPath.TrimEnd(Path.DirectorySeparatorChar);
                    return gtpPath;
                }
            }

            return null;
        }

        private void LoadFile(string fileName)
        {
            // The sort type is set before loading so the load uses whatever order the combo box
            // shows.
            _logContainer.SortType = (LogSortType)this.cbSortType.SelectedIndex;
            try
            {
                // Only exceptions thrown by this call itself reach the catch below.
                _logContainer.LoadLogFileAsync(fileName);
            }
            catch (Exception ex)
            {
                // 文件为空、不是日志文件或无法打开时，提示原因
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Next is shown when the container reports another page, previous when past page 1, and
        /// the prompt when either is shown.
        /// </summary>
        private void ResetPageLables()
        {
            this.lblNextPage.Visible = this._logContainer.HasNextPage;
            this.lblPrevPage.Visible = this._logContainer.CurrentPage > 1;
            this.lblPagePrompt.Visible = this.lblNextPage.Visible || this.lblPrevPage.Visible;

            this.lblPagePrompt.Text = string.Format("当前第{0}页", this._logContainer.CurrentPage, LogConsts.MaxReadCount);
        }

        /// <summary>
        /// Clears the tree and refills it with top-level nodes for visible groups and a child node
        /// for each of their visible logs. Deeper logs are left as placeholders. DoEvents lets the
        /// status bar repaint while the loop runs.
        /// </summary>
        private void BuildTree()
        {
            DateTime startTime = DateTime.Now;

            this.OnProgress("构造界面树形节点", 0);
            System.Windows.Forms.Application.DoEvents();

            this.tvLogs.BeginUpdate();
            this.tvLogs.Nodes.Clear();

            int nodeCount = 0;
            int index = 0;
            foreach (var group in _logContainer.Groups)
            {
                index++;
                // Progress is reported when index times 10 is a multiple of the group count. With
                // 50 groups that happens every 5 groups (10%, 20%, …). With 7 groups it happens
                // only at index 7. An empty list never enters the loop, so there is no division by
                // zero.
                if (index * 10 % _logContainer.Groups.Count == 0)
                {
                    // The last report is 100, which OnProgress treats as completion and hides the
                    // bar.
                    this.OnProgress("", index * 100 / _logContainer.Groups.Count);
                    System.Windows.Forms.Application.DoEvents();
                }

                if (group.Visible)
                {
                    TreeNode groupNode = new TreeNode(group.ToString());
                    groupNode.ContextMenuStrip = this.contextMenuStrip1;
                    nodeCount++;

                    groupNode.Tag = group;
                    this.tvLogs.Nodes.Add(groupNode);
                    foreach (var log in group.Logs)
                    {
                        AddLogNode(log, groupNode);
                        nodeCount++;
                    }
                }
            }

            this.tvLogs.EndUpdate();

            // Selecting the first node raises AfterSelect, which fills the detail control; an
            // empty tree clears it instead.
            if (this.tvLogs.Nodes.Count > 0)
            {
                this.tvLogs.SelectedNode = this.tvLogs.Nodes[0];
            }
            else
            {
                this.logDetailCtrl1.Log = null;
            }

            this.slLogCount.Text = string.Format("结果中包含【{0}】个请求，【{1}】条有效日志", _logContainer.VisibleGroupCount, _logContainer.VisibleLogCount);


            // 100 clears the progress text and hides the bar.
            this.OnProgress("构造界面树形节点", 100);
            this.OnNotify("构造TreeView节点" + nodeCount.ToString() + "个，用时" + (DateTime.Now - startTime).TotalMilliseconds + "ms");

        }

        /// <summary>
        /// An invisible log is skipped together with its whole subtree.
        /// </summary>
        private void AddLogNode(Log log, TreeNode parent)
        {
            if (!log.Visible)
            {
                return;
            }

            var contentText = log.ToString();
            if (contentText.Length > NODE_TEXT_MAX_LEN)
            {
                contentText = contentText.Substring(0, NODE_TEXT_MAX_LEN) + "...";
            }
            TreeNode logNode = new TreeNode(contentText);
            logNode.ContextMenuStrip = this.contextMenuStrip1;

            logNode.Tag = log;

            // A node is red when the log has an error message or its LogLevel is Error or higher.
            if (!string.IsNullOrEmpty(log.ErrorMsg) || log.LogLevel >= LogLevel.Error)
            {
                logNode.ForeColor = Color.Red;
            }

            parent.Nodes.Add(logNode);

            // The placeholder makes the expand glyph appear without building the children yet;
            // tvLogs_BeforeExpand replaces it on first expansion.
            if (log.Children.Count > 0)
            {
                logNode.Nodes.Add(new FakeTreeNode());
            }
        }

        private void tvLogs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.Tag != null && e.Node.Tag is Log)
                {
                    var log = e.Node.Tag as Log;
                    this.logDetailCtrl1.Log = log;
                }
                else if (e.Node.Tag != null && e.Node.Tag is LogGroup)
                {
                    var logGroup = e.Node.Tag as LogGroup;
                    Log log = new Log();
                    log.CreateTime = logGroup.StartTime;
                    log.RequestID = logGroup.RequestID;
                    log.TimeUsed = logGroup.TimeUsed;
                    log.Description = logGroup.GroupCaption;
                    this.logDetailCtrl1.Log = log;
                }
                else
                {
                    this.logDetailCtrl1.Log = null;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the same path only while a file is open and still exists on disk; otherwise
            // the click does nothing.
            if (this.FileLoaded && !string.IsNullOrEmpty(this.tbLogFile.Text))
            {
                if (File.Exists(this.tbLogFile.Text))
                {
                    this.LoadFile(this.tbLogFile.Text);
                }
            }
        }

        private void tvLogs_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a node whose first child is the placeholder is filled. Once filled, its first
            // child is a real node, so later expansions do not rebuild it. Only log nodes get
            // placeholders, which is why Tag is read as Log.
            if (e.Node != null && e.Node.Nodes.Count > 0 && e.Node.Nodes[0] is FakeTreeNode)
            {
                this.tvLogs.BeginUpdate();
                e.Node.Nodes.Clear();
                foreach (var log in (e.Node.Tag as Log).Children)
                {
                    AddLogNode(log, e.Node);
                }
                this.tvLogs.EndUpdate();
            }
        }

        private void lblNextPage_Click(object sender, EventArgs e)
        {
            // The tree is not rebuilt here; the container does the paging.
            _logContainer.NextPageAsync();
        }

        private void lblPrevPage_Click(object sender, EventArgs e)
        {
            this._logContainer.PreviosPageAsync();
        }

        private void cbSortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null only during construction, when setting SelectedIndex raises this event before
            // the container exists.
            if (this._logContainer != null)
            {
                var sortType = (LogSortType)this.cbSortType.SelectedIndex;

                //设置排序方式
                if (sortType != this._logContainer.SortType)
                {
                    this._logContainer.SortGroups(sortType);
                    this.BuildTree(); //树不会自动完全重建，要手动构建
                }
            }
        }

        private void cbLogsInPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives 10000 and index 9 gives 100000.
            LogConsts.MaxReadCount = (cbLogsInPage.SelectedIndex + 1) * 10000;
        }

        private void btnCloseFile_Click(object sender, EventArgs e)
        {
            // A fresh container replaces the old one rather than clearing it. FileLoaded is set
            // last so that its setter re-enables the page-size box and reads the page labels from
            // the new, empty container.
            if (this.FileLoaded)
            {
                CreateContainer();
                this.tvLogs.Nodes.Clear();
                this.tbLogFile.Text = "";
                this.slLogCount.Text = "";
                this.slNotify.Text = "";
                this.slProgress.Text = "";
                this.pbProgress.Visible = false;
                this.FileLoaded = false;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter control is told when its tab becomes active.
            if (this.tabControl1.SelectedTab == this.tpFilter) //活动filter页时
            {
                this.logFilterCtrl1.OnActive();
            }
        }

        /// <summary>
        /// Selects the node under any mouse button. The context-menu expand items act on
        /// SelectedNode, so a right-click targets the clicked node.
        /// </summary>
        private void tvLogs_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = this.tvLogs.GetNodeAt(e.Location);
            if (node != null)
            {
                this.tvLogs.SelectedNode = node;
            }
        }

        /// <summary>
        /// Expands the node and recurses into each child with one level fewer. At level 1 or below,
        /// the direct children are collapsed instead; Collapse(false) leaves deeper nodes' state as
        /// it was. For example, level 2 on a group expands the group and each of its logs, then
        /// collapses those logs' children. Each Expand raises BeforeExpand, which swaps
        /// placeholders for real nodes before the recursion reads node.Nodes.
        /// </summary>
        private void ExpandTreeNodeToLevel(TreeNode node, int level)
        {
            if (node == null)
            {
                return;
            }
            node.Expand();

            if (level <= 1)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    childNode.Collapse(false);
                }
            }
            else
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    ExpandTreeNodeToLevel(childNode, level - 1);
                }
            }
        }

        private void tsmExpand1_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                // BeginUpdate/EndUpdate hold off redrawing while many nodes change; the other
                // level handlers differ only in the level passed.
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 1);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand2_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 2);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand3_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 3);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand4_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 4);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand5_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 5);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand6_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 6);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand7_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 7);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand8_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 8);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpand9_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                ExpandTreeNodeToLevel(this.tvLogs.SelectedNode, 9);

                this.tvLogs.EndUpdate();
            }
        }

        private void tsmExpandAll_Click(object sender, EventArgs e)
        {
            if (this.tvLogs.SelectedNode != null)
            {
                this.tvLogs.BeginUpdate();

                // Expands the whole subtree, filling every placeholder on the way through
                // BeforeExpand.
                this.tvLogs.SelectedNode.ExpandAll();

                this.tvLogs.EndUpdate();
            }
        }

        /// <summary>
        /// The effect becomes Move as soon as one dropped path qualifies; a later non-matching path
        /// cannot undo it because of the early return.
        /// </summary>
        private void LogViewerCtrl_DragOver(object sender, DragEventArgs e)
        {
            string[] datas = e.Data.GetFormats();

            if (datas.Contains("FileDrop"))
            {
                var files = (string[])e.Data.GetData("FileDrop");
                foreach (string filename in files)
                {
                    // The ".log" test is case-sensitive, while the comparison with the currently
                    // shown path ignores case.
                    if (filename.EndsWith(".log") && filename.ToLower() != this.tbLogFile.Text.ToLower())
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first dropped path that passes the same test as DragOver is loaded; the rest
        /// are ignored.
        /// </summary>
        private void LogViewerCtrl_DragDrop(object sender, DragEventArgs e)
        {
            string[] datas = e.Data.GetFormats();

            if (datas.Contains("FileDrop"))
            {
                var files = (string[])e.Data.GetData("FileDrop");
                foreach (string filename in files)
                {
                    if (filename.EndsWith(".log") && filename.ToLower() != this.tbLogFile.Text.ToLower())
                    {
                        this.tbLogFile.Text = filename;
                        LoadFile(filename);
                        return;
                    }
                }
            }
        }
    }
}
