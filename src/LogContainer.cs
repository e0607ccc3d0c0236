/*
 * Loads a CSV log file one page at a time on a BackgroundWorker and turns each page into request
 * groups of log trees. LoadLogFileAsync reads the header, and DoWork then runs LoadLogs in this
 * sequence: read one page, link Begin, Default and End records into trees for each RequestID,
 * group the root records by RequestID, sort them, and apply the current filter. Paging stores the
 * reader position where each page starts and, for each page, the request IDs the page before
 * already took from it, so those records are not shown twice. Progress, Notify and WorkDone report
 * the stages, and only one operation can run at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace LogViewer
{
    public class LogContainer : IDisposable
    {
        #region Vairible
        private CSVReader _reader;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// All records of the current page in file order, including those pulled in from the start
        /// of the next page.
        /// </summary>
        public List<Log> _originalLogs = new List<Log>();
        private Dictionary<string, int> _columns = new Dictionary<string, int>();
        /// <summary>
        /// Lookup used only inside BuildLogGroups and cleared at its end.
        /// </summary>
        private Dictionary<long?, LogGroup> _groupDict = new Dictionary<long?, LogGroup>();
        private LogFilter _currentFilter = LogFilter.Default;
        public LogSortType SortType;
        /// <summary>
        /// Reader position where each page starts, at index page minus one; ParseLogColumns adds
        /// page 1 and NextPageAsync adds later pages.
        /// </summary>
        private List<long> _pageStartPositionList = new List<long>();
        /// <summary>
        /// At index page minus one, the RequestIDs that the preceding page already took from this
        /// page's first lines; records with those IDs are skipped when this page is read.
        /// </summary>
        private List<HashSet<long?>> _logsInPreviosPageList = new List<HashSet<long?>>();
        #endregion

        #region Public Properties

        public List<LogGroup> Groups { get; set; }

        public bool HasNextPage { get; set; }

        public int CurrentPage { get; set; }

        #endregion

        #region Event

        public delegate void NotifyHandler(string message);
        public event NotifyHandler Notify;

        public delegate void ProgressHandler(string message, int percent);
        public event ProgressHandler Progress;

        public delegate void WorkDoneHandler(string work, DateTime startTime);
        public event WorkDoneHandler WorkDone;

        #endregion

        #region Public Method

        public LogContainer()
        {
            this.Groups = new List<LogGroup>();
            SortType = LogSortType.RecordTime;
            _logsInPreviosPageList.Add(new HashSet<long?>());

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (_reader != null)
            {
                _reader.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Resets paging, replaces the reader and reads the header on the caller's thread, so an
        /// empty or invalid file throws here before any background work starts.
        /// </summary>
        public void LoadLogFileAsync(string fileName)
        {
            this.CurrentPage = 1;
            this.HasNextPage = false;
            _logsInPreviosPageList.Clear();
            if (_reader != null)
            {
                _reader.Dispose();
            }
            _reader = new CSVReader(fileName);
            ParseLogColumns();

            // BackgroundWorker throws if it is already running, so callers must wait for WorkDone
            // before starting another load or page turn.
            _backgroundWorker.RunWorkerAsync(LogConsts.WORK_LOADFILE);
        }

        /// <summary>
        /// Does nothing unless the last read found more lines. The reader already sits at the next
        /// page's start, because ReadOnePageLogs moved it back there, so that position is stored
        /// the first time the page is reached and reused afterwards.
        /// </summary>
        public void NextPageAsync()
        {
            if (this.HasNextPage)
            {
                this.CurrentPage++;
                if (_pageStartPositionList.Count < this.CurrentPage)
                {
                    _pageStartPositionList.Add(_reader.Position);
                }
                _backgroundWorker.RunWorkerAsync(LogConsts.WORK_NEXTPAGE);
            }
        }

        /// <summary>
        /// Seeks the reader back to the stored start of the previous page before reloading it.
        /// </summary>
        public void PreviosPageAsync()
        {
            if (this.CurrentPage > 1)
            {
                this.CurrentPage--;
                _reader.Position = _pageStartPositionList[this.CurrentPage - 1];

                _backgroundWorker.RunWorkerAsync(LogConsts.WORK_PREVPAGE);
            }
        }

        public void SortGroups(LogSortType sortType)
        {
            this.Groups.Sort(ComparerFactory.GetComparer(sortType));
            this.SortType = sortType;
        }

        /// <summary>
        /// A group stays visible only if MatchGroup accepts it and at least one of its root logs is
        /// visible after FilterLog has run over that root's whole tree. A group that MatchGroup
        /// rejects keeps its logs' earlier Visible flags.
        /// </summary>
        public void FilterGroups(LogFilter filter)
        {
            _currentFilter = filter;
            int count = 0;
            int total = this.Groups.Count;
            foreach (LogGroup group in this.Groups)
            {
                count++;

                // Reports progress when count times ten is a multiple of total, and only while the
                // worker runs. For example, with 50 groups it fires at counts 5, 10, ..., 50,
                // giving 10% to 100%.
                if (count * 10 % total == 0 && _backgroundWorker.IsBusy)
                {
                    _backgroundWorker.ReportProgress(count * 100 / total);
                }

                group.Visible = false;
                if (filter.MatchGroup(group))
                {
                    foreach (var log in group.Logs)
                    {
                        FilterLog(log, filter);
                        if (log.Visible)
                        {
                            group.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the visible root logs in visible groups plus their visible descendants; recursion
        /// stops at a hidden log, so a visible record under it is not counted.
        /// </summary>
        public int VisibleLogCount
        {
            get
            {
                int count = 0;

                foreach (LogGroup group in this.Groups)
                {
                    if (group.Visible)
                    {
                        foreach (var item in group.Logs)
                        {
                            if (item.Visible)
                            {
                                count += 1;
                                count += GetVisibleChildCount(item);
                            }
                        }
                    }
                }

                return count;
            }
        }

        public int VisibleGroupCount
        {
            get
            {
                int count = 0;
                foreach (LogGroup group in this.Groups)
                {
                    if (group.Visible)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        #endregion

        #region Private Method

        private void Clear()
        {
            this._originalLogs.Clear();
            this.Groups.Clear();
        }

        private int GetVisibleChildCount(Log log)
        {
            int count = 0;
            foreach (var item in log.Children)
            {
                if (item.Visible)
                {
                    count += 1;
                    count += GetVisibleChildCount(item);
                }
            }

            return count;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.WorkDone != null)
            {
                // e.Result is the work name passed to RunWorkerAsync, or the error message when the
                // work failed; _workStart was set when DoWork began.
                this.WorkDone(e.Error != null ? e.Error.Message : e.Result.ToString(), _workStart);
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Worker progress carries no message, because the stage title was already sent when
            // the stage began.
            this.OnProgress("", e.ProgressPercentage);
        }

        private DateTime _workStart;
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            this._workStart = DateTime.Now;

            // Runs on the worker thread, so the Progress and Notify events raised directly from
            // LoadLogs fire on that thread too.
            this.LoadLogs();

            e.Result = e.Argument;
        }

        private void LoadLogs()
        {
            // Drops the previous page first. The stages must stay in this order: grouping relies
            // on the Parent links set by BuildLogHierarchy, and filtering works on the groups.
            this.Clear();

            DateTime start = DateTime.Now;
            this.OnProgress(LogConsts.WORK_LOADFILE, 0);
            ReadOnePageLogs();
            this.OnNotify(LogConsts.WORK_LOADFILE + this._originalLogs.Count + "条，用时" + (DateTime.Now - start).TotalMilliseconds + "ms");

            start = DateTime.Now;
            this.OnProgress("构造层次结构", 0);
            BuildLogHierarchy();
            this.OnNotify("构造层次结构用时" + (DateTime.Now - start).TotalMilliseconds + "ms");

            start = DateTime.Now;
            this.OnProgress("构造分组", 0);
            BuildLogGroups();
            this.OnNotify("构造分组用时" + (DateTime.Now - start).TotalMilliseconds + "ms");

            start = DateTime.Now;
            this.OnProgress("过滤日志", 0);
            this.FilterGroups(_currentFilter);
            this.OnNotify("过滤日志用时" + (DateTime.Now - start).TotalMilliseconds + "ms");
        }

        private void ReadOnePageLogs()
        {
            var values = _reader.GetCSVLine();
            var requestIDInPreviosPage = new HashSet<long?>();
            var position = 0L;
            var logsInCurrentPage = GetLogsInPreviosPage(this.CurrentPage);
            var logsInNextPage = GetLogsInPreviosPage(this.CurrentPage + 1);

            int count = 0;
            this.HasNextPage = false;
            int total = LogConsts.MaxReadCount + LogConsts.FLOAT_WINDOW_COUNT;
            while (values != null && values.Length > 0)
            {
                count++;
                if (count * 10 % total == 0 && _backgroundWorker.IsBusy)
                {
                    _backgroundWorker.ReportProgress(count * 100 / total);
                }
                Log log = null;
                try
                {
                    log = ParseLog(values);
                }
                catch (Exception)
                {
                    // A line that fails to parse still counts toward the page size, and the
                    // boundary position is still recorded when the failure falls on the last line
                    // of the page.
                    if (count == LogConsts.MaxReadCount)
                    {
                        position = _reader.Position;
                    }
                    values = _reader.GetCSVLine();
                    continue;
                }

                if (log == null) break;

                // Skips records in the first window of lines whose request the previous page
                // already showed; they still count toward the page size.
                if (count <= LogConsts.FLOAT_WINDOW_COUNT && logsInCurrentPage.Contains(log.RequestID))
                {
                    values = _reader.GetCSVLine();
                    continue;
                }

                if (count <= LogConsts.MaxReadCount)
                {
                    if (count > LogConsts.MaxReadCount - LogConsts.FLOAT_WINDOW_COUNT
                        && !requestIDInPreviosPage.Contains(log.RequestID))
                    {
                        requestIDInPreviosPage.Add(log.RequestID);
                    }

                    _originalLogs.Add(log);

                    if (count == LogConsts.MaxReadCount)
                    {
                        // Position just after the page's last line. The reader is moved back here
                        // at the end, so the lines scanned beyond it are read again as the start
                        // of the next page.
                        position = _reader.Position;
                    }
                }
                else
                {
                    if (count > LogConsts.MaxReadCount + LogConsts.FLOAT_WINDOW_COUNT)
                    {
                        this.HasNextPage = true;
                        break;
                    }

                    if (requestIDInPreviosPage.Contains(log.RequestID))
                    {
                        _originalLogs.Add(log);
                        logsInNextPage.Add(log.RequestID);
                    }
                    else
                    {
                        // An unrelated record beyond the boundary means the file holds more
                        // content.
                        this.HasNextPage = true;
                    }
                }

                values = _reader.GetCSVLine();
            }

            // Position stays 0 when the page never reached MaxReadCount lines, and the reader is
            // then left where reading stopped.
            if (position != 0L)
            {
                _reader.Position = position;
            }
        }

        /// <summary>
        /// Returns the set for a 1-based page, appending one new empty set when the list is too
        /// short; it appends at most one set, so the index matches only when the list already holds
        /// page minus one sets.
        /// </summary>
        private HashSet<long?> GetLogsInPreviosPage(int page)
        {
            if (_logsInPreviosPageList.Count < page)
            {
                HashSet<long?> requestID = new HashSet<long?>();
                _logsInPreviosPageList.Add(requestID);
                return requestID;
            }
            else
            {
                return _logsInPreviosPageList[page - 1];
            }
        }

        /// <summary>
        /// Match shows the log and all its ancestors. IgnoreCurrent hides the log but still filters
        /// its children, so a matching child can make it visible again. IgnoreChildren hides it and
        /// leaves its subtree's flags unchanged.
        /// </summary>
        private void FilterLog(Log log, LogFilter filter)
        {
            var matchResult = filter.MatchLog(log);
            switch (matchResult)
            {
                case LogMatchResult.Match:
                    log.Visible = true;
                    SetParentVisible(log);
                    break;
                case LogMatchResult.IgnoreCurrent:
                    log.Visible = false;
                    break;
                case LogMatchResult.IgnoreChildren:
                    log.Visible = false;
                    return;
            }

            foreach (var item in log.Children)
            {
                FilterLog(item, filter);
            }
        }

        private void SetParentVisible(Log log)
        {
            if (log.Parent != null)
            {
                log.Parent.Visible = true;
                SetParentVisible(log.Parent);
            }
        }

        private void OnProgress(string message, int percent)
        {
            if (this.Progress != null)
            {
                this.Progress(message, percent);
            }
        }

        private void OnNotify(string message)
        {
            if (this.Notify != null)
            {
                this.Notify(message);
            }
        }

        /// <summary>
        /// Keeps a stack of open Begin logs for each RequestID. A Default log becomes a child of
        /// the top; a Begin log becomes a child of the top and is pushed; an End log is matched to
        /// an open Begin by GroupId. Example: B1(g1), D, B2(g2), E(g1). E misses B2, so B2 is
        /// popped; B1 then matches, gets TimeUsed and is popped, and B2 is marked as missing its
        /// End.
        /// </summary>
        private void BuildLogHierarchy()
        {
            //RequestID和堆栈的键值对
            Dictionary<long?, Stack<Log>> dict = new Dictionary<long?, Stack<Log>>();

            int count = 0;
            int total = _originalLogs.Count;
            foreach (Log log in _originalLogs)
            {
                count++;

                if (count * 10 % total == 0 && _backgroundWorker.IsBusy)
                {
                    _backgroundWorker.ReportProgress(count * 100 / total);
                }

                Stack<Log> stack = null;
                if (dict.ContainsKey(log.RequestID))
                {
                    stack = dict[log.RequestID];
                }
                else
                {
                    stack = new Stack<Log>();
                    dict[log.RequestID] = stack;
                }

                #region 根据不同日志类型，分别处理

                // With an empty stack a Begin opens a new level, an End is marked unmatched, and
                // every record stays a root.
                if (stack.Count == 0)
                {
                    //栈里没有节点

                    if (log.TraceType == LogConsts.TRACE_FLAG_BEGIN)
                    {
                        //当前节点是开始日志，则插入栈中
                        stack.Push(log);
                    }
                    else if (log.TraceType == LogConsts.TRACE_FLAG_END)
                    {
                        //当前节点是结束日志，则为错误日志
                        log.ErrorMsg = "没有找到对应的Begin日志";
                    }
                    continue;
                }

                //栈里已经有节点

                if (log.TraceType == LogConsts.TRACE_FLAG_DEFAULT)
                {
                    //当前节点是一般日志，则找栈顶节点，作为它的父节点
                    log.Parent = stack.Peek();
                }
                else if (log.TraceType == LogConsts.TRACE_FLAG_BEGIN)
                {
                    //当前节点是开始日志，则找栈顶节点，作为它的父节点，并将当前节点插入栈中
                    log.Parent = stack.Peek();
                    stack.Push(log);
                }
                else if (log.TraceType == LogConsts.TRACE_FLAG_END)
                {
                    //当前节点是结束日志
                    var topLog = stack.Peek();
                    //当前节点可以匹配栈顶节点
                    if (topLog.GroupId == log.GroupId)
                    {
                        //设置开始日志的消耗时间，并设置匹配标识
                        topLog.TimeUsed = log.CreateTime - topLog.CreateTime;
                        topLog.MatchFlag = LogConsts.MATCH_FLAG_BEGIN;
                        log.MatchFlag = LogConsts.MATCH_FLAG_END;
                        //移除栈顶节点
                        stack.Pop();
                        // The matched End gets no Parent, so it stays a root, and BuildLogGroups
                        // drops it by its MatchFlag.
                        continue;
                    }
                    //当前节点不能匹配栈顶节点，且当前节点的父节点是栈顶节点的父节点
                    else
                    {
                        // The top Begin is popped to look one level deeper for a matching Begin.
                        var parent = stack.Pop();
                        if (stack.Count == 0)
                        {
                            //认为是错乱的情况，此处进行修复
                            log.Parent = parent;
                            stack.Push(parent);
                            log.ErrorMsg = "没有找到对应的Begin日志";
                        }
                        else
                        {
                            var topParentLog = stack.Peek();
                            if (topParentLog.GroupId == log.GroupId)
                            {
                                //设置开始日志的消耗时间，并设置匹配标识
                                topParentLog.TimeUsed = log.CreateTime - topParentLog.CreateTime;
                                topParentLog.MatchFlag = LogConsts.MATCH_FLAG_BEGIN;
                                log.MatchFlag = LogConsts.MATCH_FLAG_END;
                                //移除栈顶父节点
                                stack.Pop();
                                // The inner Begin that was skipped keeps its children and is
                                // marked as missing its End.
                                parent.ErrorMsg = "没有找到对应的End日志";
                            }
                            else
                            {
                                //认为是错乱的情况，此处进行修复
                                log.Parent = parent;
                                stack.Push(parent);
                                log.ErrorMsg = "没有找到对应的Begin日志";
                            }
                        }
                    }
                }
                #endregion
            }

            //设置所有没有结束日志的节点的ErrorMsg
            foreach (var stack in dict.Values)
            {
                while (stack.Count > 0)
                {
                    Log log = stack.Pop();
                    log.ErrorMsg = "没有找到对应的End日志";
                }
            }
        }

        /// <summary>
        /// Collects root logs into one group per RequestID in file order, skipping matched End
        /// roots; a group's StartTime is its first root's CreateTime. Groups are then sorted by the
        /// current SortType.
        /// </summary>
        private void BuildLogGroups()
        {
            int count = 0;
            int total = _originalLogs.Count;
            foreach (Log log in _originalLogs)
            {
                count++;

                if (count * 10 % total == 0 && _backgroundWorker.IsBusy)
                {
                    _backgroundWorker.ReportProgress(count * 100 / total);
                }

                if (log.Parent == null)
                {
                    if (log.MatchFlag == LogConsts.MATCH_FLAG_END)
                        continue;

                    LogGroup group;
                    if (_groupDict.ContainsKey(log.RequestID))
                    {
                        group = _groupDict[log.RequestID];
                    }
                    else
                    {
                        group = new LogGroup(log.RequestID, string.Format("请求ID: {0}", log.RequestID));
                        group.StartTime = log.CreateTime;
                        this.Groups.Add(group);
                        _groupDict[log.RequestID] = group;
                    }
                    group.Logs.Add(log);
                }
            }
            _groupDict.Clear();

            this.SortGroups(this.SortType);
        }

        /// <summary>
        /// Maps each header name to its column index, and a duplicate name keeps the last index;
        /// the first column must be CreateTime. Page 1 starts at the reader position just after the
        /// header.
        /// </summary>
        private void ParseLogColumns()
        {
            _pageStartPositionList.Clear();
            _columns.Clear();
            var values = _reader.GetCSVLine();
            if (values == null || values.Length == 0)
            {
                throw new Exception("日志文件为空");
            }
            if (values[0] != LogConsts.COL_CREATETIME)
            {
                throw new Exception("不是合法的日志文件");
            }
            int index = 0;
            foreach (string value in values)
            {
                _columns[value.Trim()] = index++;
            }

            _pageStartPositionList.Add(_reader.Position);
        }

        /// <summary>
        /// Fills a Log from every header column. A line shorter than the header, or a bad
        /// CreateTime or LogLevel, throws, and ReadOnePageLogs skips that line.
        /// </summary>
        private Log ParseLog(string[] values)
        {
            Log log = new Log();
            foreach (var item in _columns)
            {
                log.SetPropertyValue(item.Key, values[item.Value].Trim());
            }

            //对开始日志的修饰
            if (log.TraceType == LogConsts.TRACE_FLAG_BEGIN)
            {
                // Removes the begin marker words from the descriptions of Begin logs.
                log.Description = log.Description.Replace("开始", "").Replace("Begin", "");
            }
            return log;
        }

        #endregion

    }
}
