/*
 * Holds the display criteria and decides for each group and each log whether it shows. MatchGroup
 * checks only a minimum total duration. MatchLog checks its conditions in a fixed order and
 * returns a result that tells FilterLog whether to hide just the log or its whole subtree. Level
 * switches live in a dictionary keyed by every LogLevel value, all on by default, and Default is a
 * lazily created shared instance used as the starting filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogViewer
{
    public class LogFilter
    {
        /// <summary>
        /// Holds one entry per LogLevel value, which the LogLevel properties read and write; the
        /// constructor fills every key so lookups don't throw.
        /// </summary>
        private Dictionary<LogLevel, bool> _logLevels;

        public double MinTimeUsed { get; set; }

        public string DescContains { get; set; }

        public string ModuleNameContains { get; set; }

        public long? RequestID { get; set; }

        public long? UserID { get; set; }

        public int? ThreadID { get; set; }

        public bool IgnoreConsoleBeat { get; set; }

        public bool ShowProblemLogOnly { get; set; }

        public bool LogLevelAll
        {
            get { return _logLevels[LogLevel.All]; }
            set { _logLevels[LogLevel.All] = value; }
        }
        public bool LogLevelTrace
        {
            get { return _logLevels[LogLevel.Trace]; }
            set { _logLevels[LogLevel.Trace] = value; }
        }
        public bool LogLevelDebug
        {
            get { return _logLevels[LogLevel.Debug]; }
            set { _logLevels[LogLevel.Debug] = value; }
        }
        public bool LogLevelInfo
        {
            get { return _logLevels[LogLevel.Info]; }
            set { _logLevels[LogLevel.Info] = value; }
        }
        public bool LogLevelWarn
        {
            get { return _logLevels[LogLevel.Warn]; }
            set { _logLevels[LogLevel.Warn] = value; }
        }
        public bool LogLevelError
        {
            get { return _logLevels[LogLevel.Error]; }
            set { _logLevels[LogLevel.Error] = value; }
        }
        public bool LogLevelFatal
        {
            get { return _logLevels[LogLevel.Fatal]; }
            set { _logLevels[LogLevel.Fatal] = value; }
        }

        public LogFilter()
        {
            this.IgnoreConsoleBeat = true;
            _logLevels = new Dictionary<LogLevel, bool>();
            // Parsing each declared name gives every LogLevel value one switch.
            foreach (var item in Enum.GetNames(typeof(LogLevel)))
            {
                var logLevel = (LogLevel)Enum.Parse(typeof(LogLevel), item);
                _logLevels[logLevel] = true;
            }
            this.DescContains = "";
            this.ModuleNameContains = "";
        }

        public bool MatchGroup(LogGroup group)
        {
            // MinTimeUsed is in milliseconds, and 0 or below turns the check off. Example: 50
            // hides a group whose total is 40 ms.
            if (this.MinTimeUsed > 0)
            {
                if (this.MinTimeUsed > group.TimeUsed.TotalMilliseconds)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The order matters. ShowProblemLogOnly decides alone, by error message. A console
        /// heartbeat or a RequestID mismatch hides the whole subtree, while any other mismatch
        /// hides only this log, so its children can still match.
        /// </summary>
        public LogMatchResult MatchLog(Log log)
        {
            if (this.ShowProblemLogOnly)
            {
                if (string.IsNullOrEmpty(log.ErrorMsg))
                {
                    return LogMatchResult.IgnoreCurrent;
                }
                else
                {
                    return LogMatchResult.Match;
                }
            }

            if (this.IgnoreConsoleBeat && log.Description != null && log.Description.Contains(LogConsts.CONSOLE_TEST_URL))
            {
                return LogMatchResult.IgnoreChildren;
            }
            // With LogLevelAll on, every level passes whatever the other switches say.
            if (!LogLevelAll && !_logLevels[log.LogLevel])
            {
                return LogMatchResult.IgnoreCurrent;
            }
            if (RequestID != null && RequestID != log.RequestID)
            {
                return LogMatchResult.IgnoreChildren;
            }
            if (UserID != null && UserID != log.UserID)
            {
                return LogMatchResult.IgnoreCurrent;
            }
            if (ThreadID != null && ThreadID != log.ThreadID)
            {
                return LogMatchResult.IgnoreCurrent;
            }
            // Case-insensitive substring test through ToLower; an empty DescContains turns it off.
            if (!string.IsNullOrEmpty(DescContains)
                && (log.Description == null || !log.Description.ToLower().Contains(DescContains.ToLower())))
            {
                return LogMatchResult.IgnoreCurrent;
            }
            if (!string.IsNullOrEmpty(ModuleNameContains)
               && (log.ModuleName == null || !log.ModuleName.ToLower().Contains(ModuleNameContains.ToLower())))
            {
                return LogMatchResult.IgnoreCurrent;
            }

            return LogMatchResult.Match;
        }

        private static LogFilter _default;
        public static LogFilter Default
        {
            get
            {
                if (_default == null)
                {
                    // Double-checked locking makes concurrent first reads create only one
                    // instance.
                    lock (typeof(LogFilter))
                    {
                        if (_default == null)
                        {
                            _default = new LogFilter();
                        }
                    }
                }
                return _default;
            }
        }
    }
}
