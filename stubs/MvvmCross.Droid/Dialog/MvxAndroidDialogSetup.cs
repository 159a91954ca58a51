// Stand-in of MvvmCross's Dialog.Droid setup: the Android setup as it stands (the app uses no dialog elements).
using Android.Content;
using Cirrious.MvvmCross.Droid.Platform;

namespace Cirrious.MvvmCross.Dialog.Droid
{
    public abstract class MvxAndroidDialogSetup : MvxAndroidSetup
    {
        protected MvxAndroidDialogSetup(Context applicationContext)
            : base(applicationContext)
        {
        }
    }
}

namespace Cirrious.MvvmCross.Dialog.Droid.Views
{
    internal static class MvxDialogViewsNamespace
    {
    }
}
