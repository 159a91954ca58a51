/*
 * Turns connectivity broadcasts into a ReachabilityChanged event on the shared
 * DroidNetworkReachability instance.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
	/// <summary>
	/// Listens for the system's connectivity change and for this app-defined action.
	/// </summary>
	[BroadcastReceiver]
	[IntentFilter(new string[] { "events.android.platformbridge.NetworkChangeReceiver", ConnectivityManager.ConnectivityAction })]
	public class NetworkChangeReceiver : BroadcastReceiver
	{
		public NetworkChangeReceiver()
		{
		}

		// Status is read fresh on each broadcast before the event is raised, so subscribers that
		// query it see the current state.
		public override void OnReceive(Context context, Intent intent)
		{
			DroidNetworkReachability reachability = DroidNetworkReachability.GetInstance();
			NetworkStatus status = reachability.InternetConnectionStatus();
			reachability.OnReachabilityChange(status);
		}
	}
}
