/*
 * Extends IAPIDefinitionFlurry with Android hooks: start and stop calls taking an Activity, a
 * session continuation time in milliseconds, location and log switches, and error reporting by id,
 * message and class.
 */
using Events.Flurry;
using Android.App;
using Events.ViewModels;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.CrossCore;
using Android.OS;

namespace Events.Android.Flurry
{
    public interface IAndroidFlurryAnalytics : IAPIDefinitionFlurry
    {
        void OnStartActivity(Activity activity); 
        void OnStopActivity(Activity activity);
        void SetContinueSessionMillis(long millis);
        void SetReportLocation(bool enabled);
        void SetLogEnabled(bool enabled);
        void OnError(string errorId, string message, string errorClass);
    }
}
