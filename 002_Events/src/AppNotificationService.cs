/*
 * Declares an empty notification service class whose only member is a no-argument constructor.
 */
using Events.PlatformBridge;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Events.Domain;

namespace Events
{
	public class AppNotificationService
	{
		public AppNotificationService ()
		{

		}
	}
}
