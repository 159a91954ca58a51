// Stand-in of MvvmCross's Android setup: creates the IoC container, runs the plugin bootstraps, registers the presenter and view lookup, creates the App; plus the setup singleton and the saved-state converter.
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using Android;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; private set; }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter();
        }

        /// <summary>
        /// Empty in this stub and run last, after the App's Initialize; MvvmCross's Android setup
        /// also builds the binding builder and saved-state converter in this step, so here an
        /// override that leaves out the base call loses nothing.
        /// </summary>
        protected virtual void InitializeLastChance()
        {
        }

        protected virtual Assembly[] GetViewAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        public virtual void Initialize()
        {
            // The platform halves of the File, Network and WebBrowser plugins: the device's folder, network and browser.
            MvxFileStore.RootFolder = Path.Combine(HostDevice.DataDirectory, "files");
            MvxRestClient.Handler = HostDevice.CreateHttpHandler();
            MvxWebBrowserTask.ShowWebPageAction = url => ApplicationContext.StartActivity(
                new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url)).SetFlags(ActivityFlags.NewTask));
            var iocProvider = MvxSimpleIoCContainer.Initialize(new MvxIocOptions());
            Mvx.RegisterSingleton<IMvxIoCProvider>(iocProvider);
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(MvxAndroidLifetimeMonitor.Instance);
            Mvx.RegisterSingleton<IMvxSavedStateConverter>(new MvxSavedStateConverter());

            PerformBootstrapActions();

            var presenter = CreateViewPresenter();
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            Mvx.RegisterSingleton<IMvxViewPresenter>(presenter);
            var dispatcher = new MvxAndroidViewDispatcher(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            var viewsContainer = new MvxAndroidViewsContainer(GetViewAssemblies());
            Mvx.RegisterSingleton(viewsContainer);
            Mvx.RegisterSingleton<IMvxViewsContainer>(viewsContainer);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());

            var app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();

            InitializeLastChance();
        }

        // The app's IMvxBootstrapAction classes (one a plugin) run in turn.
        private void PerformBootstrapActions()
        {
            var actions = GetType().Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(IMvxBootstrapAction).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (var type in actions)
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
        }
    }

    public class MvxAndroidSetupSingleton
    {
        private static MvxAndroidSetupSingleton _instance;
        private MvxAndroidSetup _setup;
        private bool _initialized;

        // The app's one non-abstract MvxAndroidSetup subclass, built with the application context.
        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            if (_instance != null)
                return _instance;
            var setupType = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !a.GetName().Name.StartsWith("System") && !a.GetName().Name.StartsWith("Microsoft"))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => !t.IsAbstract && typeof(MvxAndroidSetup).IsAssignableFrom(t));
            if (setupType == null)
                throw new InvalidOperationException("No MvxAndroidSetup subclass found");
            _instance = new MvxAndroidSetupSingleton();
            _instance._setup = (MvxAndroidSetup)Activator.CreateInstance(setupType, applicationContext);
            return _instance;
        }

        public void EnsureInitialized()
        {
            if (_initialized)
                return;
            _initialized = true;
            _setup.Initialize();
        }
    }

    public interface IMvxSavedStateConverter
    {
        IMvxBundle Read(Bundle bundle);
        void Write(Bundle bundle, IMvxBundle savedState);
    }

    // Keeps a view model's saved state in the Bundle as two string arrays, keys and values.
    public class MvxSavedStateConverter : IMvxSavedStateConverter
    {
        private const string KeysKey = "MvxSaveStateKeys";
        private const string ValuesKey = "MvxSaveStateValues";

        public IMvxBundle Read(Bundle bundle)
        {
            var keys = bundle == null ? null : bundle.GetStringArray(KeysKey);
            var values = bundle == null ? null : bundle.GetStringArray(ValuesKey);
            if (keys == null || values == null)
                return null;
            return new MvxBundle(keys.Zip(values, (k, v) => new { k, v }).ToDictionary(p => p.k, p => p.v));
        }

        public void Write(Bundle bundle, IMvxBundle savedState)
        {
            if (savedState == null || savedState.Data.Count == 0)
                return;
            bundle.PutStringArray(KeysKey, savedState.Data.Keys.ToArray());
            bundle.PutStringArray(ValuesKey, savedState.Data.Values.ToArray());
        }
    }
}
