/*
 * Write takes a tag and debuggable objects and does nothing with them.
 */
using Events.Services;

namespace Events.Android.Utils
{
    public static class DebugLogsUtil
    {
        public static void Write(string tag, params IDebuggable[] debuggables)
        {
            
        }
    }
}
