using Android.App;
using Android.Content;
using Android.Net;
using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
	/// <summary>
	/// Listens only for this app-defined action; something has to broadcast it for changes to be
	/// reported.
	/// </summary>
	[BroadcastReceiver]
	[IntentFilter(new string[] { "events.android.platformbridge.NetworkChangeReceiver" })]
	public class NetworkChangeReceiver : BroadcastReceiver
	{
		public NetworkChangeReceiver()
		{
		}

		// Reads the current status and raises the change event on the shared instance.
		public override void OnReceive(Context context, Intent intent)
		{
			DroidNetworkReachability reachability = DroidNetworkReachability.GetInstance();
			NetworkStatus status = reachability.InternetConnectionStatus();
			reachability.OnReachabilityChange(status);
		}
	}
}
