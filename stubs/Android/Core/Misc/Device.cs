// Stand-in of the device's own data providers: the contacts profile and the accounts hold the device owner the host sets; Google Play services answer as the host sets them (present unless it says missing).
using System.Linq;
using Android.Content;
using Android.Database;

namespace Android.Provider
{
    public static class ContactsContract
    {
        private static readonly string ProfileUri = "content://com.android.contacts/profile";

        public static class Profile
        {
            public static Android.Net.Uri ContentUri { get { return Android.Net.Uri.Parse(ProfileUri); } }
        }

        public static class Contacts
        {
            public static class Data
            {
                public const string ContentDirectory = "data";
            }
        }

        public static class CommonDataKinds
        {
            public static class Email
            {
                public static class InterfaceConsts
                {
                    public const string ContactId = "contact_id";
                    public const string DisplayName = "display_name";
                }
            }
        }

        internal static MatrixCursor Query(Android.Net.Uri uri, string[] projection)
        {
            var columns = projection ?? new[] { "_id", "contact_id", "display_name", "is_primary" };
            var cursor = new MatrixCursor(columns);
            if (uri.ToString().StartsWith(ProfileUri) && !string.IsNullOrEmpty(HostDevice.OwnerName))
                cursor.AddRow(columns.Select(c => c == "display_name" ? HostDevice.OwnerName : c == "_id" || c == "contact_id" || c == "is_primary" ? (object)1 : null).ToArray());
            return cursor;
        }
    }
}

namespace Android.Accounts
{
    public class Account : Java.Lang.Object
    {
        public Account(string name, string type) { Name = name; Type = type; }

        public string Name { get; private set; }
        public string Type { get; private set; }
    }

    public class AccountManager : Java.Lang.Object
    {
        public static AccountManager Get(Context context) { return new AccountManager(); }

        public Account[] GetAccountsByType(string type)
        {
            return HostDevice.AccountTypes.Contains(type) && !string.IsNullOrEmpty(HostDevice.OwnerName) ? new[] { new Account(HostDevice.OwnerName, type) } : new Account[0];
        }
    }
}

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public static class GooglePlayServicesUtil
    {
        public static int IsGooglePlayServicesAvailable(Context context) { return HostDevice.PlayServicesAvailable ? ConnectionResult.Success : ConnectionResult.ServiceMissing; }
        /// <summary>
        /// Always null here, whatever the error code; Android's GetErrorDialog returns a dialog for
        /// a recoverable error such as ServiceMissing.
        /// </summary>
        public static Android.App.Dialog GetErrorDialog(int errorCode, Android.App.Activity activity, int requestCode) { return null; }
    }
}
