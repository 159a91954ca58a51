/*
 * Reports internet status and raises a change event. ReachableViaWifi equals Reachable, so a Wi-Fi
 * connection cannot be told apart.
 */
using System;

namespace Events.PlatformBridge
{
    public enum NetworkStatus{ NotReachable,Reachable,ReachableViaWifi = Reachable }

    public interface INetworkReachability
    {
        NetworkStatus InternetConnectionStatus ();

        event EventHandler ReachabilityChanged;
    }
}
