/*
 * Collects the root logs of one request for display. TimeUsed adds up the durations of matched
 * Begin roots and, for every other root, the gap until the next root's CreateTime. ToString shows
 * that total with the caption.
 */
using System;
using System.Collections.Generic;

namespace LogViewer
{
    public class LogGroup
    {
        public long? RequestID { get; set; }

        public string GroupCaption { get; set; }

        public List<Log> Logs { get; set; }

        public bool Visible { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>
        /// Example with roots D at 0 ms, matched B at 5 ms lasting 30 ms, and D at 40 ms: B first
        /// adds the gap 5 - 0, then its own 30; the last D has no following root, so the total is
        /// 35 ms.
        /// </summary>
        public TimeSpan TimeUsed
        {
            get
            {
                TimeSpan timeUsed = TimeSpan.Zero;
                DateTime nonBeginTime = DateTime.MinValue;
                foreach (var log in this.Logs)
                {
                    if (nonBeginTime != DateTime.MinValue)
                    {
                        timeUsed = timeUsed.Add(log.CreateTime - nonBeginTime);
                        nonBeginTime = DateTime.MinValue;
                    }

                    if (log.MatchFlag == LogConsts.MATCH_FLAG_BEGIN)
                    {
                        timeUsed = timeUsed.Add(log.TimeUsed);
                    }
                    else
                    {
                        nonBeginTime = log.CreateTime;
                    }
                }
                return timeUsed;
            }
        }

        public LogGroup(long? requestID, string groupCaption)
        {
            this.RequestID = requestID;
            this.GroupCaption = groupCaption;
            this.Visible = true;
            this.Logs = new List<Log>();
        }

        public override string ToString()
        {
            return string.Format("【用时：{0:F2} ms】 {1}", TimeUsed.TotalMilliseconds, GroupCaption);
        }

        /// <summary>
        /// The hash depends only on RequestID.
        /// </summary>
        public override int GetHashCode()
        {
            return RequestID.GetHashCode();
        }
    }
}
