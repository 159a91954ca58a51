// Stand-in of MvvmCross CrossCore's Android platform pieces: the current top activity, kept from the Mvx activities' lifecycles, and the Java wrapper of adapter items.
using System.Collections.Generic;
using Android.App;

namespace Cirrious.CrossCore.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidLifetimeMonitor : IMvxAndroidCurrentTopActivity
    {
        public static readonly MvxAndroidLifetimeMonitor Instance = new MvxAndroidLifetimeMonitor();

        private readonly List<Activity> _activities = new List<Activity>();

        // The activity most recently created, started or resumed that is not destroyed.
        public Activity Activity
        {
            get { lock (_activities) return _activities.Count == 0 ? null : _activities[_activities.Count - 1]; }
        }

        public void OnActivated(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
                _activities.Add(activity);
            }
        }

        public void OnDestroy(Activity activity)
        {
            lock (_activities) _activities.Remove(activity);
        }
    }
}

namespace Cirrious.CrossCore.Droid
{
    public class MvxJavaContainer : Java.Lang.Object
    {
        public MvxJavaContainer(object theObject)
        {
            Object = theObject;
        }

        public object Object { get; private set; }
    }
}

namespace Cirrious.CrossCore.Droid.Views
{
    internal static class MvxCrossCoreDroidViewsNamespace
    {
    }
}
