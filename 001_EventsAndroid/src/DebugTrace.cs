/*
 * Implements MvvmCross tracing with all three Trace overloads left empty, so any trace output
 * routed to this class is dropped.
 */
using System;
using Cirrious.CrossCore.Platform;

namespace Events.Android
{
    public class DebugTrace : IMvxTrace
    {
        public DebugTrace()
        { }
        
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
        }
    }
}
