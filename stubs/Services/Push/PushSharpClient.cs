// Stand-in of the PushSharp GCM client: Register hands out a registration id and broadcasts it to the app's receiver as GCM would.
using System;
using Android.App;
using Android.Content;
using Stubs.Services;

namespace PushSharp.Client
{
    public static class PushClient
    {
        internal const string ActionRegistration = "com.google.android.c2dm.intent.REGISTRATION";
        internal const string ActionReceive = "com.google.android.c2dm.intent.RECEIVE";

        private static string _registrationId;

        /// <summary>
        /// Empty here, so no device is ever rejected, while the real check throws when the device
        /// cannot use GCM.
        /// </summary>
        public static void CheckDevice(Context context)
        {
        }

        /// <summary>
        /// Empty here, so a manifest lacking the GCM permissions or receiver passes, while the real
        /// check throws for it.
        /// </summary>
        public static void CheckManifest(Context context)
        {
        }

        /// <summary>
        /// The sender ids are ignored here, while the real client passes them to GCM in its
        /// registration request.
        /// </summary>
        public static void Register(Context context, params string[] senderIds)
        {
            lock (ServicesHost.PushRegistrations)
            {
                if (_registrationId == null)
                {
                    _registrationId = "gcm-" + Guid.NewGuid().ToString("N");
                    ServicesHost.PushRegistrations.Add(_registrationId);
                }
            }
            var intent = new Intent(ActionRegistration);
            intent.PutExtra("registration_id", _registrationId);
            context.SendBroadcast(intent);
        }

        public static void UnRegister(Context context)
        {
            string registrationId;
            lock (ServicesHost.PushRegistrations)
            {
                registrationId = _registrationId;
                _registrationId = null;
                ServicesHost.PushRegistrations.Remove(registrationId);
            }
            if (registrationId != null)
            {
                var intent = new Intent(ActionRegistration);
                intent.PutExtra("unregistered", registrationId);
                context.SendBroadcast(intent);
            }
        }
    }

    public abstract class PushHandlerBroadcastReceiverBase<TService> : BroadcastReceiver
        where TService : PushHandlerServiceBase
    {
        public override void OnReceive(Context context, Intent intent)
        {
            intent.Component = new ComponentName(context, typeof(TService));
            context.StartService(intent);
        }
    }

    public abstract class PushHandlerServiceBase : IntentService
    {
        protected PushHandlerServiceBase(params string[] senderIds)
        {
        }

        protected abstract void OnRegistered(Context context, string registrationId);

        protected abstract void OnUnRegistered(Context context, string registrationId);

        protected abstract void OnMessage(Context context, Intent intent);

        protected abstract void OnError(Context context, string errorId);

        protected virtual bool OnRecoverableError(Context context, string errorId)
        {
            return true;
        }

        protected override void OnHandleIntent(Intent intent)
        {
            if (intent.Action == PushClient.ActionReceive)
            {
                OnMessage(this, intent);
            }
            else if (intent.GetStringExtra("registration_id") != null)
            {
                OnRegistered(this, intent.GetStringExtra("registration_id"));
            }
            else if (intent.GetStringExtra("unregistered") != null)
            {
                OnUnRegistered(this, intent.GetStringExtra("unregistered"));
            }
        }
    }
}
