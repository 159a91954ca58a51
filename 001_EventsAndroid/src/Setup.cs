/*
 * Builds the Android app at MvvmCross startup. CreateApp loads the File and ThreadUtils plugins,
 * registers platform services in the Mvx container, and constructs App. It then copies the bundled
 * conference data and registers the services that depend on AppSettings.xml, then runs conference
 * setup, the dialog presenter registration and AfterBind, in that order. LoadBundle resolves
 * IPlatformPathProvider, IMvxFileStore and AbstractPreferencesProvider, so plugins and Register
 * must run before it. The bundled database and Settings.xml are copied into a folder named after
 * the conference id only when the app's version code differs from the one stored in preferences.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Events.AppSettings;
using Events.Android.Azure;
using Events.Android.Flurry;
using Events.Android.PlatformBridge;
using Events.Android.Services;
using Events.Android.Services.Authentication;
using Events.Android.Services.Azure;
using Events.Android.Services.Chat;
using Events.Android.Services.Download;
using Events.Android.Utils;
using Events.Android.Controls;
using Events.Android.Services.Notifications;
using Events.Flurry;
using Events.Components;
using Events.Domain;
using Events.PlatformBridge;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins;
using Cirrious.MvvmCross.Plugins.Network;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Plugins.Visibility;
using Cirrious.MvvmCross.Plugins.Color;
using Cirrious.MvvmCross.Dialog.Droid;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using Events.Utils;
using Events.DAL.Accessors.Interface;
using Events.Services;
using Events.Services.Authentication;
using Events.Services.Chat;
using Events.Services.Download;
using Events.Services.Notifications;

namespace Events.Android
{
	public class Setup : MvxAndroidDialogSetup
	{
		public const string PrefsName = "BravodorPreferences";
		private const string LTAG = "AndroidSetup";
		private const string KeyBundleInitialized = "bundle_initialized";
		private const string KeyVersion = "version";
		/// <summary>
		/// Both names serve as the asset name and as the local file name inside the conference
		/// folder.
		/// </summary>
		private const string DataBaseFileName = "default.db";
		private const string Settings = "Settings.xml";
		private const int ResourceQuality = 100;
		private const string ResourceType = "drawable";

		public Setup(Context ctx) : base(ctx) {}

		protected override IMvxApplication CreateApp()
		{
			EnsurePluginsLoaded();
			// Must come before LoadBundle, which resolves the path and preferences providers
			// registered here.
			Register();
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			App app = new App(false, executingAssembly);
			LoadBundle();
			app.SetupConference();
			RelatedRegister();
			app.AfterBind();
			PostInitialize();
			return app;
		}

		protected override void InitializeLastChance()
		{
			Cirrious.MvvmCross.Plugins.File.PluginLoader.Instance.EnsureLoaded();
			Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader.Instance.EnsureLoaded();
			base.InitializeLastChance();
			Mvx.Resolve<IPendingRatingAccessor>().Any();
		}

		private void Register()
		{
			Mvx.ConstructAndRegisterSingleton<ILocaleProvider, LocaleProvider>();
			Mvx.ConstructAndRegisterSingleton<IServerPreferences, ServerPreferences>();
			Mvx.RegisterType<IMvxBindingContext, MvxAndroidBindingContext>();
			Mvx.RegisterSingleton<IRectExtension>(new RectExtension());
			Mvx.RegisterSingleton<ITimeZoneProvider>(new DroidTimeZoneProvider());
			Mvx.RegisterSingleton<IAssemblyProvider>(new AssemblyProvider());
			Mvx.RegisterSingleton<INetworkReachability>(DroidNetworkReachability.GetInstance());
			Mvx.RegisterSingleton<PPMProvider>(DimensionCalculator.Instance);
			// Lazy registrations run their constructors on the first Resolve, not at this point.
			Mvx.LazyConstructAndRegisterSingleton<IPlatformPathProvider, DroidPathProvider>();
			Mvx.LazyConstructAndRegisterSingleton<IDownloadTaskFactory, DownloadTaskFactory>();
			Mvx.LazyConstructAndRegisterSingleton<IFileOpenService, FileOpenService>();
			Mvx.RegisterSingleton<AzureServices>(new AzureServices());
			Mvx.RegisterSingleton<INotificationService>(new NotificationService(ApplicationContext));
			Mvx.LazyConstructAndRegisterSingleton<IBundleProvider, BundleProvider>();
			Mvx.RegisterType<Events.Services.Logger, DroidLog>();
			// Resolving and writing straight away makes a broken DroidLog registration fail at
			// startup instead of at first use.
			Mvx.Resolve<Events.Services.Logger>().Write(LogLevel.Verbose, "Setup", "Test logger mvx registration");

			Mvx.RegisterType<IAccountProvider, AccountProvider>();
			AlertService.MvxRegister();
			Mvx.RegisterSingleton<IEventQuestionsCache>(new EventQuestionsLRUCache(512));
			Mvx.RegisterType<IVKAuthService, VKAuthService>();
			Mvx.RegisterType<IGPAuthService, GPAuthService>();
			Mvx.RegisterType<IFBAuthService, FBAuthService>();
			Mvx.RegisterType<IConnectionGuard, VKConnectionGuard>();
			Mvx.RegisterSingleton<IQuickBloxManager>(new QuickBloxManager());
			Mvx.LazyConstructAndRegisterSingleton<AbstractPreferencesProvider, DroidPreferencesProvider>();
			Mvx.RegisterType<IEventQuestionsAccessor, AndroidAzureAccessor>();
			// Built lazily on first resolve. It receives the AzureServices singleton registered
			// above through its constructor.
			Mvx.LazyConstructAndRegisterSingleton<ISessionRatingAccessor, SessionRatingAzureAccessor>();
			Mvx.LazyConstructAndRegisterSingleton<IConferenceManager, ConferenceManager>();
		}

		public void PostInitialize()
		{

		}

		private void RelatedRegister()
		{
			// Runs after SetupConference and before AfterBind.
			Mvx.RegisterSingleton<IDialogPresenter>(new AndroidDialogPresenter());
		}

		private void EnsurePluginsLoaded()
		{
			Cirrious.MvvmCross.Plugins.File.PluginLoader.Instance.EnsureLoaded();
			Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader.Instance.EnsureLoaded();
		}

		private void LoadBundle()
		{
			var pathProvider = Mvx.Resolve<IPlatformPathProvider>();
			var fileStore = Mvx.Resolve<IMvxFileStore>();
			// The root folder has to exist before the conference subfolder is created beneath it.
			fileStore.EnsureFolderExists(pathProvider.LocalPath);

			var parser = new ConferenceParser();

			string conferenceId;
			using (Stream stream = Application.Context.Assets.Open(Settings))
			using (var reader = new StreamReader(stream))
			{
				// Settings.xml is parsed here only for the conference id, which names the
				// subfolder. For example, id 7 gives LocalPath/7/default.db and
				// LocalPath/7/Settings.xml.
				Conference conf = parser.Parse(reader.ReadToEnd());
				conferenceId = conf.Id.ToString();
			}
			string pathToDatabase = Path.Combine(pathProvider.LocalPath, conferenceId, DataBaseFileName);
			string pathToSettings = Path.Combine(pathProvider.LocalPath, conferenceId, Settings);

			fileStore.EnsureFolderExists(Path.Combine(pathProvider.LocalPath, conferenceId));

			int currentVersion;
			Preference versionPreference = Mvx.Resolve<AbstractPreferencesProvider>().GetPreference("events.global.versionCode");
			if (!Int32.TryParse(versionPreference.Value, out currentVersion))
			{
				// A missing or unparsable stored version becomes -1, which differs from any
				// positive version code, so a first run takes the copy branch.
				currentVersion = -1;
			}
			int appVersion = ApplicationContext.PackageManager.GetPackageInfo(ApplicationContext.PackageName, PackageInfoFlags.Configurations).VersionCode;
			Log.Verbose(LTAG, string.Format("currentVersion {0}, appVersion:{1}", currentVersion, appVersion));
			// Example: stored 12 and installed 13 means both files are copied and 13 is stored. On
			// the next launch the values match, so the local copies are left as they are.
			if (currentVersion != appVersion)
			{
				Log.Debug(LTAG, string.Format("Updating from {0} version to {1}", currentVersion, appVersion));
				using (Stream database = Application.Context.Assets.Open(DataBaseFileName))
				using (var streamDb = new FileStream(pathToDatabase, FileMode.Create))
				{
					database.CopyTo(streamDb);
					Log.Verbose(LTAG, string.Format("cp: file://android_asset/{0} -> {1}", DataBaseFileName, pathToDatabase));
				}
				using (Stream settings = Application.Context.Assets.Open(Settings))
				using (var streamSettings = new FileStream(pathToSettings, FileMode.Create))
				{
					settings.CopyTo(streamSettings);
					Log.Verbose(LTAG, string.Format("cp: file://android_asset/{0} -> {1}", Settings, pathToSettings));
				}
				// Written only after both copies finish. If a copy throws, the version stays old
				// and the copy is retried on the next start.
				Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(new Preference("events.global.versionCode", appVersion));
			}

			using (Stream appSettings = Application.Context.Assets.Open("AppSettings.xml"))
			{
				XmlSerializer xs = new XmlSerializer(typeof(AppSettingsData));
				AppSettingsData appSettingsData = appSettings == null ? null : (AppSettingsData) xs.Deserialize(appSettings);
				var sets = new Events.AppSettings.AppSettings(appSettingsData);
				// These singletons are built from AppSettings.xml on every launch, whether or not
				// the bundle was recopied.
				Mvx.RegisterSingleton<IAppSettings>(sets);
				Mvx.RegisterSingleton<IAPIDefinitionFlurry>(new AndroidFlurryAnalytics(appSettingsData.FlurryApplicationId));
				Mvx.RegisterSingleton<IAnalyticsService>(new AnalyticsService());
				Mvx.RegisterSingleton<AndroidNotificationSettingsManager>(new AndroidNotificationSettingsManager(appSettingsData));
				Mvx.RegisterType<IEventQuestionsAccessor, AndroidAzureAccessor>();
				// Recorded once per CreateApp, because LoadBundle runs once there.
				Mvx.Resolve<IAnalyticsService>().TrackApplicationOpened();
			}
		}

		private static void CopyAssetsRecursivity(string path, string name, IPlatformPathProvider provider, IMvxFileStore fileStore)
		{
			try
			{
				// A Java FileNotFoundException from a missing asset is swallowed, so that file is
				// simply skipped.
				Setup.CopyFromAssetsToBundle(path, name, provider, fileStore);
			}
			catch (Java.IO.FileNotFoundException)
			{
			}
		}

		protected override Cirrious.MvvmCross.Droid.Views.IMvxAndroidViewPresenter CreateViewPresenter()
		{
			var presenter = new EventsPresenter();
			// Registered as ICustomPresenter so other code resolves the same instance that
			// MvvmCross uses to present views.
			Mvx.RegisterSingleton<ICustomPresenter>(presenter);

			return presenter;
		}

		private static void CopyFromAssetsToBundle(string folder, string fileName, IPlatformPathProvider pathProvider, IMvxFileStore fileStore)
		{
			// The folder is optional. With folder "img" and file "a.png", the asset img/a.png is
			// copied to LocalPath/img/a.png after that subfolder is ensured. With a null folder,
			// the file goes directly under LocalPath.
			if (folder != null)
			{
				fileStore.EnsureFolderExists(fileStore.PathCombine(pathProvider.LocalPath, folder));
				fileName = Path.Combine(folder, fileName);
			}
			string toFile = Path.Combine(pathProvider.LocalPath, fileName);
			using (Stream stream = Application.Context.Assets.Open(fileName))
			using (var fs = new FileStream(toFile, FileMode.Create))
			{
				stream.CopyTo(fs);
				Log.Verbose("init_bundle", string.Format("cp: file://android_asset/{0} -> {1}", fileName, toFile));
			}
		}
	}
}
