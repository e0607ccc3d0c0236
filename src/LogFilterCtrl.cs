/*
 * Builds a LogFilter from the panel's inputs and passes it to Filter subscribers when the filter
 * button is clicked or Return is pressed in a text box. The All level box and the six level boxes
 * keep each other in step through their CheckedChanged handlers. Checking the problem-log-only box
 * resets the other conditions to their defaults. A time value that is not a number cancels the
 * event with a message, while unparsable ID fields are just left unset.
 */
using System;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// 负责设定过滤条件的面板
    /// </summary>
    public partial class LogFilterCtrl : UserControl
    {
        public delegate void LogFilterHandler(LogFilter filter);
        /// <summary>
        /// Backing delegate for Filter; it stays null while there are no subscribers, which
        /// btnFilter_Click checks before building a filter.
        /// </summary>
        private LogFilterHandler _filterHandler;
        /// <summary>
        /// 点击过滤时通知对象，传出的filter对象不为null
        /// </summary>
        public event LogFilterHandler Filter
        {
            add { _filterHandler += value; }
            remove { _filterHandler -= value; }
        }

        public LogFilterCtrl()
        {
            InitializeComponent();
        }

        public void OnActive()
        {
        }

        /// <summary>
        /// Checking All turns on all six levels. Unchecking All clears them only if all six were
        /// on, so when OtherCheckBox_CheckedChanged unchecks All because one level was cleared, the
        /// other five keep their state.
        /// </summary>
        private void cbLevelAll_CheckedChanged(object sender, EventArgs e)
        {
            // 为true的话 其它选项都是true
            if (cbLevelAll.Checked)
            {
                // Each assignment raises OtherCheckBox_CheckedChanged, which sets All to true
                // again once all six are on; All is already true, so no further event follows.
                cbLevelDebug.Checked = cbLevelError.Checked = cbLevelFatal.Checked = cbLevelInfo.Checked = cbLevelTrace.Checked = cbLevelWarn.Checked = true;
            }
            else
            {
                // 全选变false的话，如果之前是全部被选中，那么除它以外的全都变false
                if (cbLevelDebug.Checked && cbLevelError.Checked && cbLevelFatal.Checked && cbLevelInfo.Checked
                    && cbLevelTrace.Checked && cbLevelWarn.Checked)
                {
                    cbLevelDebug.Checked = cbLevelError.Checked = cbLevelFatal.Checked = cbLevelInfo.Checked = cbLevelTrace.Checked = cbLevelWarn.Checked = false;
                }
            }
        }
        /// <summary>
        /// Shared by all six level boxes, so sender is one of them.
        /// </summary>
        private void OtherCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // 除全选之外  选项为false的话，全选就要为false
            if (!(sender as CheckBox).Checked)
            {
                cbLevelAll.Checked = false;
            }
            else
            {
                // 除全选之外 有选项为true的话 如果其它选项都是true，那全选也要设为true
                if (cbLevelDebug.Checked && cbLevelError.Checked && cbLevelFatal.Checked
                    && cbLevelInfo.Checked && cbLevelTrace.Checked && cbLevelWarn.Checked)
                {
                    cbLevelAll.Checked = true;
                }
            }
        }
        /// <summary>
        /// Also clears the problem-only box; setting it false does not trigger ResetFilters again,
        /// because that handler only acts on a check.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            ResetFilters();
            cbShowProblemLogOnly.Checked = false;
        }
        private void ResetFilters()
        {
            tbTimeUsed.Text = "";
            // Through cbLevelAll_CheckedChanged this also checks all six level boxes.
            cbLevelAll.Checked = true;
            tbLogDesc.Text = "";
            tbModuleName.Text = "";
            tbThreadID.Text = "";
            tbUserID.Text = "";
            tbRequestID.Text = "";
            cbIgnoreConsoleBeep.Checked = true;
        }

        private void cbShowProblemLogOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowProblemLogOnly.Checked)
            {
                ResetFilters();
            }
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (_filterHandler != null)
            {
                LogFilter filter = GetLogFilter();
                if (filter != null)
                {
                    _filterHandler(filter);
                }
            }
        }

        /// <summary>
        /// Returns null after a message box when the time text does not parse, e.g. "abc"; an empty
        /// time field leaves MinTimeUsed unset, and "1.5" sets it to 1.5.
        /// </summary>
        private LogFilter GetLogFilter()
        {
            LogFilter filter = new LogFilter();

            var timeUsed = 0.0;
            if (tbTimeUsed.Text != "")
            {
                if (Double.TryParse(tbTimeUsed.Text, out timeUsed))
                {
                    filter.MinTimeUsed = timeUsed;
                }
                else
                {
                    MessageBox.Show("请求时间必须输入浮点数");
                    return null;
                }
            }
            filter.LogLevelAll = cbLevelAll.Checked;
            filter.LogLevelDebug = cbLevelDebug.Checked;
            filter.LogLevelError = cbLevelError.Checked;
            filter.LogLevelFatal = cbLevelFatal.Checked;
            filter.LogLevelInfo = cbLevelInfo.Checked;
            filter.LogLevelTrace = cbLevelTrace.Checked;
            filter.LogLevelWarn = cbLevelWarn.Checked;
            long requestID = 0;
            // Unlike the time field, a non-numeric ID is silently ignored; long.TryParse with
            // default styles accepts surrounding spaces, so " 42 " gives 42.
            if (tbRequestID.Text.Trim() != "" && long.TryParse(tbRequestID.Text, out requestID))
            {
                filter.RequestID = requestID;
            }
            long userID = 0;
            if (tbUserID.Text.Trim() != "" && long.TryParse(tbUserID.Text, out userID))
            {
                filter.UserID = userID;
            }
            int threadID = 0;
            if (tbThreadID.Text.Trim() != "" && Int32.TryParse(tbThreadID.Text, out threadID))
            {
                filter.ThreadID = threadID;
            }

            // Copied as entered, so an empty box passes an empty string.
            filter.DescContains = tbLogDesc.Text;
            filter.ModuleNameContains = tbModuleName.Text;

            filter.IgnoreConsoleBeat = cbIgnoreConsoleBeep.Checked;
            filter.ShowProblemLogOnly = cbShowProblemLogOnly.Checked;
            return filter;
        }

        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in any text box wired to this handler takes the same path as clicking the
                // filter button.
                btnFilter_Click(this, EventArgs.Empty);
            }
        }
    }
}
