/*
 * Logs an exception and each nested inner exception as separate tab-indented error lines with an
 * empty tag.
 */
using System;
using System.Collections.Generic;
using Events.Services;

namespace Events.Utils
{
    public static class LogUtils
    {
        public static void PrintFullMessage(this Exception ex, Logger logger)
        {
            if (ex == null)
                throw new ArgumentNullException("ex");

            var messages = GetAllMessages(ex);
            foreach (var message in messages)
            {
                logger.Error("", string.Format("\t{0}", message));
            }
        }

        /// <summary>
        /// Recurses down the InnerException chain, so the list runs from the outermost message to
        /// the innermost; an exception with no inner one gives a single entry.
        /// </summary>
        private static List<string> GetAllMessages(Exception ex)
        {
            var result = new List<string>();
            result.Add(ex.Message);

            if (ex.InnerException != null)
            {
                result.AddRange(GetAllMessages(ex.InnerException));
            }

            return result;
        }
    }
}
