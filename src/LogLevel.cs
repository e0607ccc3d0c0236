/*
 * Defines the log levels a parsed row may carry, from All through Fatal.
 */
namespace LogViewer
{
    /// <summary>
    /// 日志级别，顺序决定大小：Error 及以上在树中显示为红色。
    /// </summary>
    public enum LogLevel
    {
        All,
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
