/*
 * Gives MvxActivity subclasses a ViewModel typed as TViewModel by casting the base property, so
 * reading it throws if a different view model was set.
 */
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Events.Android.Views
{
    public abstract class BaseActivity<TViewModel> : MvxActivity
        where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
