/*
 * IConnectionGuard whose alert is a long Android toast showing
 * Strings.Network_unreachable_message, made from the application context so that no activity is
 * needed.
 */
namespace Events.Android
{
    public class VKConnectionGuard : Events.Services.Authentication.IConnectionGuard
    {
        public VKConnectionGuard ()
        {
        }
        void Events.Services.Authentication.IConnectionGuard.ShowInternetUnreachableAlert ()
        {
			global::Android.Widget.Toast.MakeText (global::Android.App.Application.Context, 
				Strings.Network_unreachable_message, 
				global::Android.Widget.ToastLength.Long).
				Show ();
        }
    }
}
