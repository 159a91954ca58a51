// Stand-in of the QuickBlox core, auth and users API: sessions and accounts kept in process, callbacks answered at once.
using System.Collections.Generic;
using Android.Runtime;
using Com.Quickblox.Core.Result;
using QuickBlox.Core;
using QuickBlox.Users.Model;

namespace Com.Quickblox.Core.Result
{
    public class Result : Java.Lang.Object
    {
        internal Result(bool isSuccess, int statusCode)
        {
            IsSuccess = isSuccess;
            StatusCode = statusCode;
        }

        public bool IsSuccess { get; private set; }

        public int StatusCode { get; private set; }
    }
}

namespace QuickBlox.Core
{
    public interface IQBCallback : IJavaObject
    {
        void OnComplete(Result result);

        void OnComplete(Result result, Java.Lang.Object context);
    }

    public class QBSettings : Java.Lang.Object
    {
        private static readonly QBSettings _instance = new QBSettings();

        public static QBSettings Instance
        {
            get { return _instance; }
        }

        internal bool IsConfigured { get; private set; }

        /// <summary>
        /// Only marks the settings as configured; the id, key and secret are ignored, so any values
        /// allow a session, while the real service rejects wrong ones.
        /// </summary>
        public void FastConfigInit(string applicationId, string authorizationKey, string authorizationSecret)
        {
            IsConfigured = true;
        }
    }

    public class QBRequestCanceler : Java.Lang.Object
    {
        /// <summary>
        /// Empty here, since every callback has already run by the time a canceler is returned,
        /// unlike the real canceler, which stops a pending request.
        /// </summary>
        public void Cancel()
        {
        }
    }
}

namespace QuickBlox.Auth
{
    public class QBAuth : Java.Lang.Object
    {
        internal static bool HasSession { get; private set; }

        public static QBRequestCanceler CreateSession(IQBCallback callback)
        {
            HasSession = QBSettings.Instance.IsConfigured;
            callback.OnComplete(new Result(HasSession, HasSession ? 201 : 401));
            return new QBRequestCanceler();
        }
    }
}

namespace QuickBlox.Users.Model
{
    public class QBUUser : Java.Lang.Object
    {
        public QBUUser()
        {
        }

        public QBUUser(string login, string password)
        {
            Login = login;
            Password = password;
        }

        public Java.Lang.Integer Id { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string FullName { get; set; }
    }
}

namespace QuickBlox.Users
{
    public class QBUsers : Java.Lang.Object
    {
        private static readonly List<QBUUser> _accounts = new List<QBUUser>();

        public static QBRequestCanceler SignUp(QBUUser user, IQBCallback callback)
        {
            bool created = false;
            lock (_accounts)
            {
                if (QuickBlox.Auth.QBAuth.HasSession && user.Login != null && Find(user.Login, null) == null)
                {
                    user.Id = new Java.Lang.Integer(_accounts.Count + 1);
                    _accounts.Add(new QBUUser(user.Login, user.Password) { Id = user.Id, FullName = user.FullName });
                    created = true;
                }
            }
            callback.OnComplete(new Result(created, created ? 201 : 422));
            return new QBRequestCanceler();
        }

        public static QBRequestCanceler SignIn(QBUUser user, IQBCallback callback)
        {
            QBUUser account;
            lock (_accounts)
            {
                account = QuickBlox.Auth.QBAuth.HasSession ? Find(user.Login, user.Password) : null;
            }
            if (account != null)
            {
                user.Id = account.Id;
                user.FullName = account.FullName;
            }
            callback.OnComplete(new Result(account != null, account != null ? 202 : 401));
            return new QBRequestCanceler();
        }

        internal static QBUUser Find(string login, string password)
        {
            lock (_accounts)
            {
                return _accounts.Find(a => a.Login == login && (password == null || a.Password == password));
            }
        }
    }
}
