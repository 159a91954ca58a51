// Stand-in of the Flurry agent's Java side: keeps the sessions and events the app logs through JNI (nothing is sent).
using System.Runtime.CompilerServices;
using Android.Runtime;
using Stubs.Services;

namespace Com.Flurry.Android
{
    internal static class FlurryAgentJavaSide
    {
        [ModuleInitializer]
        internal static void Register()
        {
            JNIEnv.JavaStaticMethods["onStartSession(Landroid/content/Context;Ljava/lang/String;)V"] = args => Keep("session started");
            JNIEnv.JavaStaticMethods["onEndSession(Landroid/content/Context;)V"] = args => Keep("session ended");
            JNIEnv.JavaStaticMethods["logEvent(Ljava/lang/String;)V"] = args => Keep(args[0].ToString());
            // The parameter map is ignored and only the event name is kept, unlike Flurry, which
            // records the parameters with the event.
            JNIEnv.JavaStaticMethods["logEvent(Ljava/lang/String;Ljava/util/Map;)V"] = args => Keep(args[0].ToString());
            JNIEnv.JavaStaticMethods["logEvent(Ljava/lang/String;Z)V"] = args => Keep(args[0] + " (timed)");
            JNIEnv.JavaStaticMethods["logEvent(Ljava/lang/String;Ljava/util/Map;Z)V"] = args => Keep(args[0] + " (timed)");
            JNIEnv.JavaStaticMethods["endTimedEvent(Ljava/lang/String;)V"] = args => Keep(args[0] + " (ended)");
            JNIEnv.JavaStaticMethods["endTimedEvent(Ljava/lang/String;Ljava/util/Map;)V"] = args => Keep(args[0] + " (ended)");
        }

        private static void Keep(string analyticsEvent)
        {
            lock (ServicesHost.AnalyticsEvents)
            {
                ServicesHost.AnalyticsEvents.Add(analyticsEvent);
            }
        }
    }
}
