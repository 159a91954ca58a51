/*
 * Inflates a layout by resource id, and returns an MvvmCross binding context stack registration
 * from BindingContext.
 */
using Android.Runtime;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;

namespace Events.Android.Views
{
    public interface IBindingInflater
    {
        View Inflate(int id);

        MvxBindingContextStackRegistration<IMvxAndroidBindingContext> BindingContext();
    }
}
