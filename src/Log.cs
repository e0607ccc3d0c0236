/*
 * Holds one parsed log record. SetPropertyValue fills its fields column by column from text.
 * Parent and Children link records into a tree for each request, and setting Parent appends the
 * record to the new parent's Children, so the tree is built from the child side. ToString and the
 * Str properties format the record for display: a matched begin record shows its duration, and any
 * other record shows its time of day.
 */
using System;
using System.Collections.Generic;

namespace LogViewer
{
    public class Log
    {
        private string _description;

        public DateTime CreateTime { get; set; }

        public string CreateTimeStr
        {
            get
            {
                return this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss.ff");
            }
        }

        public LogLevel LogLevel { get; set; }

        public string ModuleName { get; set; }

        public string Description
        {
            get { return _description; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Turns the literal backslash-r backslash-n text stored in the file into real
                    // line breaks, so a description kept on one CSV line displays on several
                    // lines; null and empty values are stored unchanged.
                    _description = value.Replace("\\r\\n", Environment.NewLine);
                }
                else
                {
                    _description = value;
                }
            }
        }

        public long? RequestID { get; set; }

        public int? ThreadID { get; set; }

        public string TraceType { get; set; }

        public long? UserID { get; set; }

        public TimeSpan TimeUsed { get; set; }

        public long? GroupId { get; set; }

        public string TimeUsedStr
        {
            // For example, 12.345 ms of TimeUsed prints as "12.35 ms".
            get { return string.Format("{0:F2} ms", this.TimeUsed.TotalMilliseconds); }
        }

        public string ErrorMsg { get; set; }

        public string MatchFlag { get; set; }

        public bool Visible { get; set; }

        private Log _parent;
        public Log Parent
        {
            get { return _parent; }
            set
            {
                // Assigning the same parent again does nothing, so that parent's Children never
                // gets a duplicate entry from repeated assignment.
                if (_parent != value)
                {
                    _parent = value;
                    if (_parent != null)
                    {
                        _parent.Children.Add(this);
                    }
                }
            }
        }

        public List<Log> Children { get; set; }

        public Log()
        {
            Children = new List<Log>();
            // New records start visible; filtering later sets Visible for each record.
            Visible = true;
        }

        /// <summary>
        /// Sets the field whose column name matches; unknown column names are ignored. A numeric ID
        /// keeps its previous value (null on a new Log) when the text doesn't parse, e.g. an empty
        /// cell. CreateTime and LogLevel use Parse and throw on bad text, and the page reader
        /// catches that and skips the line.
        /// </summary>
        public void SetPropertyValue(string property, string value)
        {
            if (property == LogConsts.COL_REQUESTID)
            {
                long requestID;
                if (long.TryParse(value, out requestID))
                {
                    RequestID = requestID;
                }
            }
            else if (property == LogConsts.COL_CREATETIME)
            {
                CreateTime = DateTime.Parse(value);
            }
            else if (property == LogConsts.COL_LOGLEVEL)
            {
                // Enum.Parse here is case-sensitive and also accepts a numeric string.
                this.LogLevel = (LogLevel)Enum.Parse(typeof(LogLevel), value);
            }
            else if (property == LogConsts.COL_DESC)
            {
                Description = value;
            }
            else if (property == LogConsts.COL_GROUPID)
            {
                long groupId;
                if (long.TryParse(value, out groupId))
                {
                    GroupId = groupId;
                }
            }
            else if (property == LogConsts.COL_MODULENAME)
            {
                ModuleName = value;
            }
            else if (property == LogConsts.COL_TRACETYPE)
            {
                TraceType = value;
            }
            else if (property == LogConsts.COL_TRHEADID)
            {
                int threadID;
                if (int.TryParse(value, out threadID))
                {
                    ThreadID = threadID;
                }
            }
            else if (property == LogConsts.COL_USERID)
            {
                long userID;
                if (long.TryParse(value, out userID))
                {
                    UserID = userID;
                }
            }
        }

        /// <summary>
        /// Builds the level in brackets, then either the duration (matched begin records) or the
        /// time of day, then the description, then any error message.
        /// </summary>
        public override string ToString()
        {
            //【WARN】【时间：12:03:33】步骤
            string log = string.Format("【{0}】", this.LogLevel);

            if (this.MatchFlag == LogConsts.MATCH_FLAG_BEGIN)
            {
                //用时
                log += string.Format("【用时：{0:F2} ms】 ", TimeUsed.TotalMilliseconds);
            }
            else
            {
                //时间
                log += string.Format("【时间：{0}】 ", this.CreateTime.ToString("HH:mm:ss.ff"));
            }

            //描述
            log += this.Description;

            //是否有错误信息
            if (!string.IsNullOrEmpty(this.ErrorMsg))
            {
                log += string.Format("【错误：{0}】", this.ErrorMsg);
            }
            return log;
        }
    }
}
