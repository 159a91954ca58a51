// Stand-in of MvvmCross's trace: MvxTrace hands messages to a registered IMvxTrace sink, else drops them.
using System;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error,
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    public static class MvxTrace
    {
        public const string DefaultTag = "mvx";

        public static void Trace(string message, params object[] args)
        {
            var provider = MvxSingleton<IMvxIoCProvider>.Instance;
            object sink;
            if (provider != null && provider.TryResolve(typeof(IMvxTrace), out sink))
                ((IMvxTrace)sink).Trace(MvxTraceLevel.Diagnostic, DefaultTag, message, args);
        }
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }
}
