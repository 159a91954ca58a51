/*
 * Static front end that sends tagged messages at five levels to a Logger resolved from Mvx on
 * first use. Each level has a plain overload and a template overload. The template overload
 * formats its arguments with StringUtils.Apply and then calls the plain one. Level filtering and
 * output formatting are left to Logger.
 */
namespace Events.Services
{
    using Cirrious.CrossCore;
    using Events.Utils;

    public static class Log
    {
        #region Private members

        private static Logger _logger;

        /// <summary>
        /// Double-checked locking: once _logger is set, reads skip the lock. Before that, only the
        /// first thread to take the lock resolves the Logger.
        /// </summary>
        private static Logger Logger
        {
            get
            {
                if (_logger == null)
                {
                    lock (_lazyInitSyncCtx)
                    {
                        if (_logger == null)
                        {
                            _logger = Mvx.Resolve<Logger>();
                        }
                    }
                }
                return _logger;
            }
        }

        /// <summary>
        /// Static field initializers run before any static member is used, so the lock object
        /// exists before the first Logger read.
        /// </summary>
        private static object _lazyInitSyncCtx = new object();

        #endregion
        #region Public members
        public static void Error(string tag, string templ, params object[] args)
        {
            // The message is formatted even if Logger later drops it for being below the
            // threshold.
            Error(tag, StringUtils.Apply(templ, args));
        }

        public static void Error(string tag, string msg)
        {
            Logger.Error(tag, msg);
        }

        public static void Warning(string tag, string templ, params object[] args)
        {
            Warning(tag, StringUtils.Apply(templ, args));
        }

        public static void Warning(string tag, string msg)
        {
            Logger.Warning(tag, msg);
        }

        public static void Info(string tag, string templ, params object[] args)
        {
            Info(tag, StringUtils.Apply(templ, args));
        }

        public static void Info(string tag, string msg)
        {
            Logger.Info(tag, msg);
        }

        public static void Verbose(string tag, string templ, params object[] args)
        {
            Verbose(tag, StringUtils.Apply(templ, args));
        }

        public static void Verbose(string tag, string msg)
        {
            Logger.Verbose(tag, msg);
        }

        public static void Debug(string tag, string templ, params object[] args)
        {
            Debug(tag, StringUtils.Apply(templ, args));
        }

        public static void Debug(string tag, string msg)
        {
            Logger.Debug(tag, msg);
        }

        #endregion
    }
}
