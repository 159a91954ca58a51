// Stand-in of Android's Looper, Handler and AsyncTask: everything is posted to the device's one UI loop (HostDevice.RunPending runs it).
using System;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Looper Main = new Looper();

        private Looper() { }

        public static Looper MainLooper { get { return Main; } }
        public static Looper MyLooper() { return HostDevice.IsUiThread ? Main : null; }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored, so every post goes to the one UI loop, and neither constructor
        /// throws off a looper thread as Android's does.
        /// </summary>
        public Handler(Looper looper) { }

        public bool Post(Action action) { HostDevice.Post(action, 0); return true; }
        public bool Post(Java.Lang.IRunnable runnable) { return Post(runnable.Run); }
        public bool PostDelayed(Action action, long delayMillis) { HostDevice.Post(action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis) { return PostDelayed(runnable.Run, delayMillis); }
    }

    public abstract class AsyncTask : Java.Lang.Object
    {
        protected AsyncTask() { }
        protected AsyncTask(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        protected AsyncTask() { }
        protected AsyncTask(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        protected abstract TResult RunInBackground(params TParams[] @params);
        protected virtual void OnPreExecute() { }
        protected virtual void OnPostExecute(TResult result) { }

        /// <summary>
        /// A second Execute runs the task again here; Android throws IllegalStateException.
        /// </summary>
        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            OnPreExecute();
            HostDevice.BeginWork();
            Task.Run(() =>
            {
                try
                {
                    var result = RunInBackground(@params);
                    HostDevice.Post(() => OnPostExecute(result), 0);
                }
                catch (Exception e)
                {
                    Android.Util.Log.Error("AsyncTask", e.ToString());
                }
                finally
                {
                    HostDevice.EndWork();
                }
            });
            return this;
        }
    }
}
