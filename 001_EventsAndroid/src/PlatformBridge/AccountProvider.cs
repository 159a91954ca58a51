/*
 * Answers account queries for shared code through Android's AccountManager; only the presence
 * check is implemented, and the fetch and type-listing members throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Accounts;
using Android.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
    public sealed class AccountProvider : IAccountProvider
    {
        /// <summary>
        /// Maps each supported account type to its Android account type string; Any works for
        /// Facebook and Twitter, and any other value throws KeyNotFoundException at the lookup.
        /// </summary>
        private static readonly Dictionary<AccountType, String> AccountTypeByAndroidTypeMap =
            new Dictionary<AccountType, String>()
            {
                {AccountType.Facebook, "com.facebook.auth.login"},
                {AccountType.Twitter, "com.twitter.android.auth.login"},
            };

        public AccountProvider()
        { }

        Task<Events.PlatformBridge.Account> IAccountProvider.FetchAsync(String name, AccountType type)
        {
            throw new NotSupportedException();
        }

        IEnumerable<AccountType> IAccountProvider.Types
        {
            get { throw new NotSupportedException(); }
        }

        bool IAccountProvider.Any(AccountType accountType)
        {
            String accountTypeName = AccountTypeByAndroidTypeMap[accountType];

            // AccountManager is obtained through the current top activity's application context,
            // so a top activity must exist when Any is called; the result is true when at least
            // one account of that type is registered on the device.
            Activity topActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            AccountManager accountManager = AccountManager.Get(topActivity.ApplicationContext);

            return accountManager.GetAccountsByType(AccountTypeByAndroidTypeMap[accountType]).Any();
        }
    }
}
