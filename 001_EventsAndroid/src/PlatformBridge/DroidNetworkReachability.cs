/*
 * Reports internet reachability from Android's ConnectivityManager and relays change notifications
 * to subscribers. One instance is created lazily from the application context, and broadcast
 * receivers call OnReachabilityChange to raise ReachabilityChanged.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Events.PlatformBridge;
using System;

namespace Events.Android.PlatformBridge
{
	public class DroidNetworkReachability : INetworkReachability
	{
		private Context applicationContext;

		private DroidNetworkReachability(Context applicationContext)
		{
			this.applicationContext = applicationContext;
		}

		/// <summary>
		/// Lazy&lt;T&gt; by default builds the instance once, even when several threads ask at the
		/// same time.
		/// </summary>
		private static Lazy<DroidNetworkReachability> _instance = new Lazy<DroidNetworkReachability>(() =>
		{
			return new DroidNetworkReachability(Application.Context);
		});

		public static DroidNetworkReachability GetInstance()
		{
			return _instance.Value;
		}

		/// <summary>
		/// Any connected active network is reported as ReachableViaWifi, whatever its transport. A
		/// missing manager or no active network gives NotReachable.
		/// </summary>
		public NetworkStatus InternetConnectionStatus()
		{
			var mgr = (ConnectivityManager)applicationContext.GetSystemService(Context.ConnectivityService);
			NetworkInfo activeConnection = null;
			if (mgr != null)
			{
				activeConnection = mgr.ActiveNetworkInfo;
			}
			if (activeConnection != null && activeConnection.IsConnected)
			{
				return NetworkStatus.ReachableViaWifi;
			}
			return NetworkStatus.NotReachable;
		}

		EventHandler _reachablilityChangedHandler;

		/// <summary>
		/// Add and remove swap the delegate with CompareExchange and retry when another thread
		/// changed it in between, so concurrent subscriptions are not lost without a lock.
		/// </summary>
		public event EventHandler ReachabilityChanged
		{
			add
			{
				{
					EventHandler handler;
					EventHandler newHandler;
					do
					{
						handler = _reachablilityChangedHandler;
						newHandler = (EventHandler)Delegate.Combine(handler, value);
					} while (System.Threading.Interlocked.CompareExchange(ref _reachablilityChangedHandler, newHandler, handler) != handler);
				}
			}
			remove
			{
				{
					EventHandler handler;
					EventHandler newHandler;
					do
					{
						handler = _reachablilityChangedHandler;
						newHandler = (EventHandler)Delegate.Remove(handler, value);
					} while (System.Threading.Interlocked.CompareExchange(ref _reachablilityChangedHandler, newHandler, handler) != handler);
				}
			}
		}

		public void OnReachabilityChange(NetworkStatus flags)
		{
			// Copying the delegate first means a handler removed after the null check cannot cause
			// a null invocation. Subscribers get a null sender and empty args, so they read
			// InternetConnectionStatus themselves.
			var handler = _reachablilityChangedHandler;
			if (handler != null)
			{
				handler(null, EventArgs.Empty);
			}
		}
	}
}
