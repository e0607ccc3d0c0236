/*
 * Shows one Log record in read-only text boxes laid out by InitializeComponent. Assigning Log
 * copies each value into its box, and assigning null blanks them all. The getter returns whatever
 * was last assigned.
 */
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// 显示一条日志的详细信息
    /// </summary>
    public partial class LogDetailCtrl : UserControl
    {
        private Log _log;

        public LogDetailCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设为 null 时清空所有字段
        /// </summary>
        public Log Log
        {
            get { return _log; }
            set
            {
                _log = value;
                if (_log == null)
                {
                    // Chained assignments set every box to empty text.
                    tbCreateTime.Text = tbLogLevel.Text = tbModuleName.Text = tbRequestID.Text = tbThreadID.Text = "";
                    tbUserID.Text = tbTraceType.Text = tbTimeUsed.Text = tbErrorMsg.Text = tbDescription.Text = "";
                    return;
                }

                // The time fields use the record's preformatted strings, while the level and
                // numeric ids are converted with ToString.
                tbCreateTime.Text = _log.CreateTimeStr;
                tbLogLevel.Text = _log.LogLevel.ToString();
                tbModuleName.Text = _log.ModuleName;
                tbRequestID.Text = _log.RequestID.ToString();
                tbThreadID.Text = _log.ThreadID.ToString();
                tbUserID.Text = _log.UserID.ToString();
                tbTraceType.Text = _log.TraceType;
                tbTimeUsed.Text = _log.TimeUsedStr;
                tbErrorMsg.Text = _log.ErrorMsg;
                tbDescription.Text = _log.Description;
            }
        }
    }
}
