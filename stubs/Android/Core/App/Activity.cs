// Stand-in of Android's Activity and Application: lifecycle methods the device's activity stack (HostDevice) calls, a window holding the content view, fragments and loaders.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    public class Application : ContextWrapper
    {
        public Application() : base(null) { }

        public static Context Context { get { return HostDevice.Application; } }

        public override Context ApplicationContext { get { return this; } }

        public virtual void OnCreate() { }
        public virtual void OnLowMemory() { }
    }

    public class Activity : ContextWrapper
    {
        private Window _window;
        private FragmentManager _fragmentManager;
        private LoaderManager _loaderManager;
        private LayoutInflater _layoutInflater;
        private bool _backTracking;

        public Activity() : base(null) { }

        public Intent Intent { get; set; }
        public Application Application { get { return HostDevice.Application; } }
        public bool IsFinishing { get; internal set; }
        public Window Window { get { return _window ?? (_window = new Window(this)); } }
        public LayoutInflater LayoutInflater { get { return _layoutInflater ?? (_layoutInflater = LayoutInflater.From(this)); } }
        public FragmentManager FragmentManager { get { return _fragmentManager ?? (_fragmentManager = new FragmentManager(this)); } }
        /// <summary>
        /// Loaders are not tied to the activity's lifecycle here: none of the Perform methods
        /// starts, stops or resets them, whereas Android's activity starts its loaders on start and
        /// stops them on stop.
        /// </summary>
        public LoaderManager LoaderManager { get { return _loaderManager ?? (_loaderManager = new LoaderManager()); } }

        internal ActivityState State { get; set; }
        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal Result ResultCode { get; private set; }
        internal Intent ResultData { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnLowMemory() { }
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
                _backTracking = true;
            return keyCode == Keycode.Back;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back || !_backTracking)
                return false;
            _backTracking = false;
            OnBackPressed();
            return true;
        }

        public virtual void OnBackPressed()
        {
            if (!FragmentManager.PopBackStackImmediate())
                Finish();
        }

        /// <summary>
        /// The inflated layout becomes the window's decor view itself, and SetContentView(View)
        /// does the same with the view it gets, so FindViewById searches only that view; on Android
        /// the content view is placed inside the decor view's content frame.
        /// </summary>
        public virtual void SetContentView(int layoutResID) { SetContentView(LayoutInflater.Inflate(layoutResID, null)); }
        public virtual void SetContentView(View view) { Window.DecorView = view; }

        public View FindViewById(int id) { return Window.DecorView == null ? null : Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return FindViewById(id) as T; }

        public bool RequestWindowFeature(WindowFeatures featureId) { return Window.RequestFeature(featureId); }

        public void RunOnUiThread(Action action)
        {
            if (HostDevice.IsUiThread)
                action();
            else
                HostDevice.Post(action, 0);
        }

        public override void StartActivity(Intent intent) { HostDevice.StartActivity(intent, this, -1); }
        public virtual void StartActivityForResult(Intent intent, int requestCode) { HostDevice.StartActivity(intent, this, requestCode); }

        public void SetResult(Result resultCode) { SetResult(resultCode, null); }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish() { HostDevice.Finish(this); }
        public virtual void FinishActivity(int requestCode) { HostDevice.FinishActivity(this, requestCode); }

        internal void PerformCreate(Bundle state) { OnCreate(state); }
        internal void PerformStart() { FragmentManager.ExecutePendingIfIdle(); OnStart(); FragmentManager.MoveAll(FragmentState.Started); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { FragmentManager.ExecutePendingIfIdle(); OnResume(); FragmentManager.MoveAll(FragmentState.Resumed); }
        internal void PerformPause() { FragmentManager.MoveAll(FragmentState.Started); OnPause(); }
        internal void PerformStop() { FragmentManager.MoveAll(FragmentState.Created); OnStop(); }
        internal void PerformDestroy() { FragmentManager.MoveAll(FragmentState.None); OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }
    }

    internal enum ActivityState
    {
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }
}
