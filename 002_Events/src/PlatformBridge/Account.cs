/*
 * An account name with its type: Facebook, Twitter or Vkontakte.
 */
namespace Events.PlatformBridge
{
    public struct Account
    {
        public string Name;

        public AccountType Type;
    }

#pragma warning disable
    public enum AccountType {Facebook,Twitter,Vkontakte}
#pragma warning restore
}
