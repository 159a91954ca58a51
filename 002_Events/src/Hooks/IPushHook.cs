/*
 * Callbacks for push registration with a device token, for registration failure, and for a
 * received notification.
 */
namespace Events.Hooks
{
	public interface IPushHook
	{
	    void Registered(string deviceToken);
        void Failed();
	    void ReceivedPushNotification();
	}
}
