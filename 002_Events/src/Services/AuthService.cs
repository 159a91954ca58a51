/*
 * Keeps the signed-in user's name and login type, plus a persistent user id. Each value is cached
 * in a field and stored through AbstractPreferencesProvider. Authorize stores the name and type,
 * raises AuthorizationComplite, then reports the login type to analytics. Logout signs out of
 * Google when that was the login type, clears the type and name, tracks the sign-out and raises
 * LoggedOut. IsLoggedIn depends only on UserName being non-empty.
 */
namespace Events.Services
{
    using System;
    using Events.PlatformBridge;
    using Cirrious.CrossCore;
    using Events.Flurry;
    using Events.Services.Authentication;

    public class AuthService
    {
        #region Nested types

        public enum LoginType
        {
            None = 0,
            ByName = 1,
            Vkontakte = 2,
            Google = 3,
            Facebook = 4,
        }

        private const string KeyLoginType = "AuthService#loginType";

        private string _userName;

        private LoginType _loginType;

        private string _userId;

        /// <summary>
        /// The preferences provider is resolved when the instance is created, so it must be
        /// registered before AuthService is constructed.
        /// </summary>
        private AbstractPreferencesProvider _preferences = Mvx.Resolve<AbstractPreferencesProvider>();

        #endregion
        #region Events

        public event EventHandler AuthorizationComplite;

        public event EventHandler LoggedOut;

        public event EventHandler AuthCancelled;

        #endregion
        #region Public members

        public bool IsLoggedIn
        {
            // Login state comes from the user name alone. The login type plays no part.
            get { return !string.IsNullOrEmpty(this.UserName); }
        }

        public string UserName
        {
            get
            {
                // Only a null cache triggers a read from preferences. After Logout sets an empty
                // string, the empty value stays cached.
                if (_userName == null)
                {
                    _userName = (string)_preferences.GetPreference("events.questions.userName");
                }
                return _userName;
            }
            set
            {
                // Preferences are written only when the value changes.
                if (_userName != value)
                {
                    _preferences.PutPreference(new Preference("events.questions.userName", value));
                    _userName = value;
                }
            }
        }
        public LoginType UserType
        {
            get
            {
                // While the cache is None the stored login type is read back from preferences.
                if (_loginType == LoginType.None)
                {
                    // The stored preference must be a boxed int, because the cast unboxes it. A
                    // stored None (0) leaves the cache at None, so every read goes back to
                    // preferences.
                    _loginType = (LoginType)(int)_preferences.GetPreference(KeyLoginType);
                }
                return _loginType;
            }
            set
            {
                // The comparison uses the getter, so it checks against the stored value and not
                // just the cache. This skips writing an unchanged type.
                if (this.UserType != value)
                {
                    _preferences.PutPreference(new Preference(KeyLoginType, (int)value));
                    _loginType = value;
                }
            }
        }

        public string UserId
        {
            get
            {
                if (_userId == null)
                {
                    _userId = (string)_preferences.GetPreference("events.global.authId");
                }

                // When no id is stored, a new GUID string is created and saved. Later reads and
                // later runs then return the same id.
                if (_userId == null)
                {
                    _userId = Guid.NewGuid().ToString();
                    _preferences.PutPreference(new Preference("events.global.authId", _userId));
                }

                return _userId;
            }
        }

        public bool Authorize(string userName, LoginType type)
        {
            UserName = userName;
            UserType = type;
            // The handler is copied to a local before the null check, so a concurrent unsubscribe
            // cannot null it between the check and the call.
            var completeHandler = AuthorizationComplite;
            if (completeHandler != null)
            {
                completeHandler(this, EventArgs.Empty);
            }

            // LoginType.None, or any value not listed below, is tracked as an empty string.
            string authType = string.Empty;
            switch (type)
            {
                case LoginType.ByName:
                    {
                        authType = "By Name";
                        break;
                    }
                case LoginType.Vkontakte:
                    {
                        authType = "By VK";
                        break;
                    }
                case LoginType.Google:
                    {
                        authType = "By Google";
                        break;
                    }
                case LoginType.Facebook:
                    {
                        authType = "By Facebook";
                        break;
                    }
            }
            IAnalyticsService analytics = Mvx.Resolve<IAnalyticsService>();
            analytics.TrackAuthcompletedEvent(authType);
            // The method returns true on every path.
            return true;
        }

        public void Logout()
        {
            IGPAuthService authService;
            // The Google sign-out is skipped when no IGPAuthService is registered. SignOutAsync is
            // not awaited, so Logout continues without waiting for it.
            if (this.UserType == LoginType.Google &&
                Mvx.TryResolve<IGPAuthService>(out authService))
            {
                authService.SignOutAsync();
            }

            this.UserType = LoginType.None;
            // The empty string makes IsLoggedIn false and is persisted to preferences.
            this.UserName = string.Empty;

            IAnalyticsService analytics = Mvx.Resolve<IAnalyticsService>();
            analytics.TrackSignOutConfirmedEvent();

            var loggedOutHandler = LoggedOut;
            if (loggedOutHandler != null)
            {
                loggedOutHandler(this, EventArgs.Empty);
            }
        }

        public void CancelAuth()
        {
            // The handler is copied to a local before the null check, the same way as in
            // Authorize.
            var cancelHandler = AuthCancelled;
            if (cancelHandler != null)
            {
                cancelHandler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
