/*
 * Defines the sort orders for groups and maps each one to a comparer: ascending by StartTime, or
 * descending by TimeUsed. The enum values follow the order of the options in cbSortType.
 */
using System.Collections.Generic;

namespace LogViewer
{
    /// <summary>
    /// 排序方式，值与 cbSortType 的选项序号一致。
    /// </summary>
    public enum LogSortType
    {
        RecordTime = 0,
        TimeUsed = 1
    }

    public class ComparerFactory
    {
        /// <summary>
        /// Returns null for any value outside the two defined cases.
        /// </summary>
        public static IComparer<LogGroup> GetComparer(LogSortType sortType)
        {
            switch (sortType)
            {
                case LogSortType.RecordTime:
                    return new RecordTimeComparer();
                case LogSortType.TimeUsed:
                    return new TimeUsedComparer();
                default:
                    return null;
            }
        }
    }

    public class RecordTimeComparer : IComparer<LogGroup>
    {
        #region IComparer<LogGroup> Members

        /// <summary>
        /// Earlier StartTime sorts first, and equal times compare as 0.
        /// </summary>
        public int Compare(LogGroup x, LogGroup y)
        {
            if (x.StartTime > y.StartTime) return 1;
            if (x.StartTime < y.StartTime) return -1;
            return 0;
        }

        #endregion
    }

    public class TimeUsedComparer : IComparer<LogGroup>
    {
        #region IComparer<LogGroup> Members

        /// <summary>
        /// TimeUsed is recomputed from the group's logs on every comparison, so sorting evaluates
        /// it many times.
        /// </summary>
        public int Compare(LogGroup x, LogGroup y)
        {
            // Descending by time used, longest first.
            if (x.TimeUsed < y.TimeUsed) return 1;
            if (x.TimeUsed > y.TimeUsed) return -1;
            return 0;
        }

        #endregion
    }
}
