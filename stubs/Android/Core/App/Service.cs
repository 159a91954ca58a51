// Stand-in of Android's Service and IntentService: created, started and bound by the device (HostDevice); an IntentService handles its intents one by one on a worker thread.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() : base(null) { }

        public Application Application { get { return HostDevice.Application; } }

        public virtual void OnCreate() { }
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
        public virtual void OnLowMemory() { }

        public virtual void OnStart(Intent intent, int startId) { }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnStart(intent, startId);
            return StartCommandResult.Sticky;
        }

        public void StopSelf() { HostDevice.StopService(this); }
    }

    public abstract class IntentService : Service
    {
        private readonly Queue<Intent> _queue = new Queue<Intent>();
        private bool _working;

        protected IntentService() { }
        protected IntentService(string name) { }

        protected abstract void OnHandleIntent(Intent intent);

        public override IBinder OnBind(Intent intent) { return null; }

        public override void OnStart(Intent intent, int startId)
        {
            lock (_queue)
            {
                _queue.Enqueue(intent);
                if (_working)
                    return;
                _working = true;
            }
            HostDevice.BeginWork();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        Intent next;
                        lock (_queue)
                        {
                            if (_queue.Count == 0)
                            {
                                _working = false;
                                break;
                            }
                            next = _queue.Dequeue();
                        }
                        // An exception from OnHandleIntent is logged and the next intent still
                        // runs; on Android it goes uncaught on the worker thread and ends the
                        // process.
                        try
                        {
                            OnHandleIntent(next);
                        }
                        catch (Exception e)
                        {
                            Android.Util.Log.Error(GetType().Name, e.ToString());
                        }
                    }
                    // The service stops only once the queue has drained, and it passes no start
                    // id. Android's IntentService calls stopSelf with each intent's start id after
                    // handling it.
                    HostDevice.Post(() => { lock (_queue) if (!_working) StopSelf(); }, 0);
                }
                finally
                {
                    HostDevice.EndWork();
                }
            });
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnStart(intent, startId);
            return StartCommandResult.NotSticky;
        }
    }
}
