/*
 * Signs a user in through the VK SDK and exposes the result as a Task. SignInAsync creates a fresh
 * TaskCompletionSource and listener, stores a value under a preference key, initializes the SDK
 * with any token saved under that key, and starts authorization. The listener's callbacks then
 * complete the task with the user or with an access-denied exception. Both callbacks detach the
 * handlers and drop the listener.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Com.VK.Sdk;
using Com.VK.Sdk.Api;
using Events.Auth.VK;
using Events.PlatformBridge;
using Events.Services.Authentication;
using Newtonsoft.Json;

namespace Events.Android.Services.Authentication
{
    internal sealed class VKAuthService: IVKAuthService
    {
        private VKListener vKListener;
        private const string VKSharedKey = "VKSharedKey";
        private const string VKToken = "YOUR_VK_TOKEN";

        /// <summary>
        /// One static instance is shared by every denied sign-in.
        /// </summary>
        private static Exception AccessDeniedException = new Exception("Access denied");
        private TaskCompletionSource<VKUser> _taskSource;

        public VKAuthService()
        {
        }

        Task<VKUser> IVKAuthService.SignInAsync()
        {
            // Each call replaces the field, so a task from an earlier call that is still pending
            // is no longer completed by these callbacks.
            _taskSource = new TaskCompletionSource<VKUser>();

            vKListener = new VKListener();
            vKListener.OnLoggedIn += OnLoggedIn;
            vKListener.OnAccessDeniedEvent += AccessDenied;
            Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(new Preference(VKSharedKey, VKToken));

            VKSdk.Initialize(vKListener, "YOUR_VK_APP_ID", VKAccessToken.TokenFromSharedPreferences(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, VKSharedKey));
            VKSdk.Authorize(new[] { "friends" }, true, false);

            return _taskSource.Task;
        }

        private void AccessDenied()
        {
            vKListener.OnLoggedIn -= OnLoggedIn;
            vKListener.OnAccessDeniedEvent -= AccessDenied;
            vKListener = null;
            // SetException throws InvalidOperationException if this task has already completed.
            _taskSource.SetException(AccessDeniedException);
        }

        private void OnLoggedIn(VKUser user)
        {
            vKListener.OnLoggedIn -= OnLoggedIn;
            vKListener.OnAccessDeniedEvent -= AccessDenied;
            vKListener = null;
            _taskSource.SetResult(user);
        }

        /// <summary>
        /// Adapts SDK callbacks to .NET events. The IntPtr constructor lets the Xamarin runtime
        /// wrap an existing Java instance.
        /// </summary>
        class VKListener : VKSdkListener
        {
            public VKListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public VKListener()
            {
            }

            public event Action<VKUser> OnLoggedIn;
            public event Action OnAccessDeniedEvent;

            public override void OnAccessDenied(VKError p0)
            {
                if (OnAccessDeniedEvent != null)
                {
                    OnAccessDeniedEvent();
                }
            }

            /// <summary>
            /// Captcha errors and token expiry are ignored, so the sign-in task stays pending in
            /// those cases.
            /// </summary>
            public override void OnCaptchaError(VKError p0)
            {
            }

            /// <summary>
            /// Fetches the profile with a blocking WebClient call on the callback's thread. Element
            /// 0 is taken because only the current user's id is requested. A download or parse
            /// failure propagates here and leaves the task pending.
            /// </summary>
            public override void OnReceiveNewToken(VKAccessToken token)
            {
                base.OnReceiveNewToken(token);

                string requestString = string.Format("https://api.vk.com/method/users.get?user_ids={0}&v=5.21", token.CurrentUserId);

                using (var client = new WebClient())
                {
                    string content = client.DownloadString(requestString);

                    var authResponse = JsonConvert.DeserializeObject<VKAuthResponse>(content);
                    VKUser user = authResponse.Response[0];

                    if (OnLoggedIn != null)
                    {
                        OnLoggedIn(user);
                    }
                }
            }

            public override void OnRenewAccessToken(VKAccessToken p0)
            {
                base.OnRenewAccessToken(p0);
            }

            public override void OnTokenExpired(VKAccessToken p0)
            {
            }
        }
    }
}
