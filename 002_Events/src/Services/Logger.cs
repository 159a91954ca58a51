/*
 * Abstract base for log sinks. Every level method ends in Write(level, tag, message). That method
 * drops messages below a threshold and messages tagged "DISPOSE", then builds one line from the
 * level name, local time, tag and text, and passes it to the abstract Write(string). The threshold
 * is static, so it is shared by all Logger instances, and it starts at Warning.
 */
using System;

namespace Events.Services
{
    public abstract class Logger
    {
        private const bool DisposeTagEnabled = false;

        /// <summary>
        /// The field is static, so calling SetThresholdLevel on any instance changes filtering for
        /// every instance.
        /// </summary>
        private static LogLevel minimumLevel = LogLevel.Warning;

        protected abstract void Write(string logMessage);

        protected Logger()
        {
        }

        public void SetThresholdLevel(LogLevel level)
        {
            minimumLevel = level;
        }

        /// <summary>
        /// Error writing
        /// </summary>
        /// <param name="tag">message tag</param>
        /// <param name="ex">logging exception</param>
        public virtual void Error(string tag, Exception ex)
        {
            // Only the exception's Message is logged. The stack trace and inner exceptions are
            // not.
            Error(tag, ex.Message);
        }

        public virtual void Error(string tag, string msg)
        {
            Write(LogLevel.Error, tag, msg);
        }

        public virtual void Warning(string tag, string msg)
        {
            Write(LogLevel.Warning, tag, msg);
        }

        public virtual void Info(string tag, string msg)
        {
            Write(LogLevel.Info, tag, msg);
        }

        public virtual void Verbose(string tag, string msg)
        {
            Write(LogLevel.Verbose, tag, msg);
        }

        public virtual void Debug(string tag, string msg)
        {
            Write(LogLevel.Debug, tag, msg);
        }

        public virtual void Write(LogLevel lvl, string tag, string message)
        {
            // The check compares underlying enum values, so the declared order of LogLevel decides
            // which levels pass.
            if (lvl < minimumLevel)
            {
                return;
            }


            // Messages tagged exactly "DISPOSE" are always dropped. The tag must not be null,
            // because Equals is called on it.
            if (tag.Equals("DISPOSE"))
            {
                return;
            }

            var time = DateTime.Now;
            // Builds the timestamp from local time. For example, 9:05:03 and 7 ms gives
            // "[09:05:03.007]".
            var str = string.Format("[{0:00}:{1:00}:{2:00}.{3:000}]",
                time.Hour, time.Minute, time.Second, time.Millisecond);

            // The result looks like "Warning [09:05:03.007] Net: timeout".
            var logmessage = string.Format("{0} {1} {2}: {3}",
                lvl.ToString(),
                str,
                tag,
                message);

            Write(logmessage);
        }
    }
}
