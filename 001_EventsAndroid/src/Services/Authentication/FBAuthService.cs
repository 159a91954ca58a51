/*
 * Bridges Facebook sign-in between a Task-based caller and FacebookAuthActivity. SignInAsync
 * starts that activity for a result and returns a TaskCompletionSource task. The activity reaches
 * this service through the static CurrentService, which the most recent constructor sets. It ends
 * the attempt with SetUser, SetException or SessionIsClosed; each of these finishes the activity,
 * completes the task and clears the source so the next sign-in starts fresh.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore.Droid.Platform;
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Events.Services.Authentication;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace Events.Android.Services.Authentication
{
    public sealed class FBAuthService : IFBAuthService
    {
        private const string TAG = "FBAuthService";
        /// <summary>
        /// Request code used both to start FacebookAuthActivity and to finish it when the attempt
        /// ends.
        /// </summary>
        private const int facebookAuthActivity = 47346;

        public static FBAuthService CurrentService { get; private set; }

        private Activity _topActivity;
        private TaskCompletionSource<FBUser> _taskSource;

        public FBAuthService()
        {
            CurrentService = this;
        }

        private Activity TopActivity
        {
            // Resolved once and cached, so later calls use this same activity even if another one
            // is on top by then.
            get { return _topActivity ?? (_topActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity); }
        }

        Task<FBUser> IFBAuthService.SignInAsync()
        {
            // Only one attempt runs at a time: a call made while one is pending gets the same
            // task.
            if (_taskSource != null)
            {
                return _taskSource.Task;
            }

            _taskSource = new TaskCompletionSource<FBUser>();
            var intent = new Intent(TopActivity, typeof(FacebookAuthActivity));
            TopActivity.StartActivityForResult(intent, facebookAuthActivity);
            
            return _taskSource.Task;
        }
        
        public bool SessionIsClosed()
        {
            // Each completion method returns false and does nothing when no attempt is pending, so
            // a late or repeated result is ignored.
            if (_taskSource != null)
            {
                global::Android.Util.Log.Error(TAG, "Session is closed");
                
                TopActivity.FinishActivity(facebookAuthActivity);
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

                TopActivity.FinishActivity(facebookAuthActivity);
                
                // The original exception is kept as the inner exception.
                _taskSource.SetException(new Exception("Exception occurred during login to FaceBook account", e));
                _taskSource = null;

                return true;
            }

            return false;
        }

        public bool SetUser(FBUser user)
        {
            if (_taskSource != null)
            {
                // The user must be non-null, since its names are read before the task completes.
                global::Android.Util.Log.Info(TAG, "Get user: " + user.FirstName + " " + user.LastName);

                TopActivity.FinishActivity(facebookAuthActivity);

                _taskSource.SetResult(user);
                _taskSource = null;

                return true;
            }

            return false;
        }
    }
}
