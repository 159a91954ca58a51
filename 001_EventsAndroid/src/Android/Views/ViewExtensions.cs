/*
 * Removes a global-layout listener from a view tree observer, choosing the removal method by the
 * running Android version.
 */
namespace Android.Views
{
    using global::Android.OS;
    using global::Android.Runtime;
    using global::Android.Views;

    internal static class ViewExtensions
    {
        public static void SafeRemoveOnGlobalLayoutListener(this ViewTreeObserver self, ViewTreeObserver.IOnGlobalLayoutListener listener)
        {
            // Below Jelly Bean only the older RemoveGlobalOnLayoutListener name is called; Jelly
            // Bean and later use RemoveOnGlobalLayoutListener.
            if (Build.VERSION.SdkInt < BuildVersionCodes.JellyBean)
            {
                self.RemoveGlobalOnLayoutListener(listener);
            }
            else
            {
                self.RemoveOnGlobalLayoutListener(listener);
            }
        }
    }
}
