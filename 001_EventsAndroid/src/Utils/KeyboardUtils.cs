/*
 * Shows or hides the soft keyboard for a window token. It uses the input method service of
 * whichever activity MvvmCross reports as currently on top.
 */
namespace Events.Android.Utils
{
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.Droid.Platform;
    using global::Android.Content;
    using global::Android.OS;
    using global::Android.Util;
    using global::Android.Views;
    using global::Android.Views.InputMethods;

    public static class KeyboardUtils
    {
        private static global::Android.App.Activity Activity
        {
            // Resolved on every access, so each call uses the activity that is on top at that
            // moment.
            get { return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity; }
        }

        public static void ShowKeyboardForWindow(IBinder windowToken)
        {
            InputMethodManager imm = Activity.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // ToggleSoftInputFromWindow flips the keyboard state, so calling it while the keyboard
            // is already visible hides it.
            imm.ToggleSoftInputFromWindow(windowToken, ShowSoftInputFlags.None, HideSoftInputFlags.None);
        }

        public static void HideKeyboadForWindow(IBinder windowToken)
        {
            InputMethodManager imm = Activity.GetSystemService(Context.InputMethodService) as InputMethodManager;
            imm.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
        }
    }
}
