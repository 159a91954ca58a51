/*
 * Holds one pending Google sign-in as a TaskCompletionSource. SignInAsync creates it and starts
 * GooglePlusAuthActivity through StartMe; a call made while it is pending gets the same task. That
 * activity finds this service through the static CurrentService, which the most recent constructor
 * sets, and ends the attempt with SetUser or SessionIsClosed; SetException is a third way out.
 * Each completion logs, calls FinishActivity with this class's request code, completes the task
 * and clears the source.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore.Droid.Platform;
using Android.App;
using Cirrious.CrossCore;
using Events.Services.Authentication;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.Content;
using Android.OS;
using Android.Gms.Common;
using Android.Provider;
using Java.Net;
using Newtonsoft.Json;

namespace Events.Android.Services.Authentication
{
    public sealed class GPAuthService : IGPAuthService
    {
        private const string TAG = "GPAuthService";

        private const int googleAuthActivity = 93487;

        public static GPAuthService CurrentService { get; private set; }

        private Activity _topActivity;
        private TaskCompletionSource<GPUser> _taskSource;

        public GPAuthService()
        {
            CurrentService = this;
        }

        private Activity TopActivity
        {
            // Resolved on first use and cached from then on.
            get { return _topActivity ?? (_topActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity); }
        }

        Task<GPUser> IGPAuthService.SignInAsync()
        {
            if (_taskSource != null)
            {
                return _taskSource.Task;
            }

			// The source must exist before the activity starts, because a completion with no
			// pending source returns false and is dropped.
			_taskSource = new TaskCompletionSource<GPUser>();
			GooglePlusAuthActivity.StartMe(TopActivity);

			return _taskSource.Task;
        }

        public bool SessionIsClosed()
        {
            if (_taskSource != null)
            {
                global::Android.Util.Log.Error(TAG, "Session is closed");

                TopActivity.FinishActivity(googleAuthActivity);

                _taskSource.SetException(new Exception("Session is closed"));
                _taskSource = null;

                return true;
            }

            return false;
        }

        public bool SetException(Exception e)
        {
            if (_taskSource != null)
            {
                global::Android.Util.Log.Error(TAG, e.ToString());

                TopActivity.FinishActivity(googleAuthActivity);

                // The cause is kept as the inner exception.
                _taskSource.SetException(new Exception("Exception occurred during login to Google account", e));
                _taskSource = null;

                return true;
            }

            return false;
        }

        public bool SetUser(GPUser user)
        {
            if (_taskSource != null)
            {
                // The user must be non-null, since its names are read before the task completes.
                global::Android.Util.Log.Info(TAG, "Get user: " + user.FirstName + " " + user.LastName);

                TopActivity.FinishActivity(googleAuthActivity);

                _taskSource.SetResult(user);
                _taskSource = null;

                return true;
            }

            return false;
        }

        async Task IGPAuthService.SignOutAsync()
        {
            try
            {
                    
            }
            catch (Exception e)
            {
            }
        }
    }
}
