namespace LogViewer
{
    /// <summary>
    /// 过滤单条日志的结果
    /// </summary>
    public enum LogMatchResult
    {
        /// <summary>
        /// 显示该日志，并显示到它的路径
        /// </summary>
        Match,
        /// <summary>
        /// 隐藏该日志，仍检查它的子日志
        /// </summary>
        IgnoreCurrent,
        /// <summary>
        /// 隐藏该日志及其全部子日志
        /// </summary>
        IgnoreChildren
    }
}
