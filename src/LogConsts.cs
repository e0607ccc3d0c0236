/*
 * Shared constants: the CSV header names that the parser matches, the trace-type and match-flag
 * values stored on Log records, the description text marking console heartbeat requests, paging
 * sizes and the work names passed through the background worker. MaxReadCount is a settable static
 * that drives paging.
 */
namespace LogViewer
{
    public class LogConsts
    {
        public const string COL_CREATETIME = "CreateTime";
        public const string COL_GROUPID = "GroupId";
        public const string COL_LOGLEVEL = "LogLevel";
        public const string COL_MODULENAME = "ModuleName";
        public const string COL_DESC = "Description";
        public const string COL_REQUESTID = "RequestID";
        public const string COL_TRACETYPE = "TraceType";
        public const string COL_TRHEADID = "ThreadID";
        public const string COL_USERID = "UserID";

        public const string TRACE_FLAG_BEGIN = "Begin";
        public const string TRACE_FLAG_END = "End";
        public const string TRACE_FLAG_DEFAULT = "Default";

        public const string MATCH_FLAG_BEGIN = "MatchBegin";
        public const string MATCH_FLAG_END = "MatchEnd";

        public const string CONSOLE_TEST_URL = "/Common/ConsoleTestPage.aspx";
        /// <summary>
        /// Number of lines scanned past a page boundary to keep a request's records together on one
        /// page.
        /// </summary>
        public const int FLOAT_WINDOW_COUNT = 2000;

        public const string WORK_LOADFILE = "加载日志";
        public const string WORK_PREVPAGE = "向前翻页";
        public const string WORK_NEXTPAGE = "向后翻页";

        /// <summary>
        /// Page size in lines; it is zero unless set before a file is loaded.
        /// </summary>
        public static int MaxReadCount { get; set; }
    }
}
