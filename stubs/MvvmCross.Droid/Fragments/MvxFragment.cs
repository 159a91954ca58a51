// Stand-in of MvvmCross's FullFragging MvxFragment: a fragment holding a view model as the data context of its binding context, which BindingInflate uses.
using Android.App;
using Android.OS;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.FullFragging.Fragments
{
    public class MvxFragment : Fragment, IMvxBindingContextOwner
    {
        private readonly MvxAndroidBindingContext _bindingContext = new MvxAndroidBindingContext(null, null);

        public MvxFragment()
        {
            BindingContext = _bindingContext;
        }

        public IMvxAndroidBindingContext BindingContext { get; set; }

        IMvxBindingContext IMvxBindingContextOwner.BindingContext
        {
            get { return BindingContext; }
            set { BindingContext = (IMvxAndroidBindingContext)value; }
        }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set { DataContext = value; }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            return BindingContext.BindingInflate(resourceId, viewGroup);
        }

        // A new view replaces the old one, so the old view's bindings end here.
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _bindingContext.DroidContext = Activity;
            BindingContext.ClearAllBindings();
            return null;
        }
    }
}

namespace Cirrious.MvvmCross.Droid.FullFragging.Views
{
    internal static class MvxFullFraggingViewsNamespace
    {
    }
}
