// Stand-in of MvvmCross's MvxActivity and MvxSplashScreenActivity: an activity that loads its view model from the request in its Intent, binds its layout to it, and (splash) runs setup then the app start.
using Android.App;
using Android.OS;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    public interface IMvxAndroidView : IMvxBindingContextOwner
    {
        IMvxViewModel ViewModel { get; set; }
    }

    public abstract class MvxActivity : Activity, IMvxAndroidView
    {
        protected MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, null);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        internal virtual bool LoadsViewModel
        {
            get { return true; }
        }

        // The layout is inflated through the binding context so its MvxBind attributes bind to the view model.
        public override void SetContentView(int layoutResID)
        {
            var view = this.BindingInflate(layoutResID, null);
            SetContentView(view);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxAndroidLifetimeMonitor.Instance.OnActivated(this);
            // Unlike MvvmCross's activity, this does not make sure setup has run, and the loader
            // always gets null saved state, where MvvmCross reads Android's bundle through
            // IMvxSavedStateConverter.
            if (ViewModel == null && LoadsViewModel)
            {
                var request = MvxAndroidViewsContainer.RequestFromIntent(Intent, GetType());
                if (request != null)
                    ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            MvxAndroidLifetimeMonitor.Instance.OnActivated(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            MvxAndroidLifetimeMonitor.Instance.OnActivated(this);
        }

        protected override void OnDestroy()
        {
            MvxAndroidLifetimeMonitor.Instance.OnDestroy(this);
            BindingContext.ClearAllBindings();
            base.OnDestroy();
        }
    }

    // Shows its layout, and once resumed makes sure setup has run and then starts the app through IMvxAppStart.
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        internal override bool LoadsViewModel
        {
            get { return false; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Setup runs here on the UI thread before InitializationComplete, where MvvmCross runs
            // it on a worker thread and then calls back.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            InitializationComplete();
        }

        public virtual void InitializationComplete()
        {
            TriggerFirstNavigate();
        }

        protected virtual void TriggerFirstNavigate()
        {
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }
}
