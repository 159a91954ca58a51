/*
 * Builds the application's dependency container and startup sequence on top of MvvmCross. The
 * constructor first registers every interface implementation marked with the implementation
 * attribute, taken from this assembly and from an optional platform assembly. It then resolves the
 * logger and registers singletons, components, DAL factories, repositories and services in a fixed
 * order, loads plugins and makes sure a persistent app id exists before setting the start object.
 * Registrations that construct eagerly resolve their dependencies at that moment, so anything they
 * need must be registered earlier in the sequence. SetupConference and AfterBind are separate
 * entry points for loading conference data and creating database tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.ViewModels;
using Events.Data;
using Events.DAL;
using Events.DAL.Accessors;
using Events.DAL.Accessors.Interface;
using Events.DAL.Merger;
using Events.DAL.Repository;
using Events.EVResource;
using System.Reflection;
using Events.Components;
using Events.Components.Impl;
using Events.PlatformBridge;
using Events.Services;
using Events.Services.Notifications;
using Events.Services.TimeCurvature;
using Events.Utils;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using Cirrious.MvvmCross.Plugins.Visibility;
using Cirrious.MvvmCross.Plugins.Color;
using System.IO;
using System.Text;


namespace Events
{
    using ProjectComponentResolver = Events.Components.ComponentResolver;

    public class App : MvxApplication
    {
        private const string LTAG = "APP";

        private readonly bool _lazyRegisterService;
        private readonly Assembly _assembly;

        public const string ConferenceDataFileName = "Settings.xml";

        /// <summary>
        /// lazyRegisterService decides whether NotificationController is built on first resolve or
        /// during this constructor; platformAssembly, when given, adds its types to the attribute
        /// scan.
        /// </summary>
        public App(bool lazyRegisterService = false, Assembly platformAssembly = null)
        {
            _lazyRegisterService = lazyRegisterService;
            _assembly = platformAssembly;

            RegisterAttributedImplementations();

            // The logger is resolved only after the attributed registrations, so it must be
            // resolvable once that scan has run.
            var logger = Mvx.Resolve<Logger>();

            InitializeAppSettings();
            try
            {
                logger.Verbose(LTAG, "logger created");

                RegisterSingletonEntities();
                logger.Verbose(LTAG, "RegisterSingletonEntities: OK");
                RegisterComponents(); // register components first
                logger.Verbose(LTAG, "RegisterComponents: OK");
                RegisterDalFactories();
                logger.Verbose(LTAG, "RegisterDalFactories: OK");
                RegisterRepositories();
                logger.Verbose(LTAG, "RegisterRepositories: OK");
                RegisterServices(_lazyRegisterService);
                logger.Verbose(LTAG, "RegisterServices: OK");

                EnsurePluginsLoaded();
                logger.Verbose(LTAG, "EnsurePluginsLoaded: OK");

                // Runs after all registrations and plugin loading because it resolves the
                // preferences provider from the container.
                CheckAppId();
            }
            finally
            {
                // The finally block logs creation even when a registration throws; the exception
                // still propagates, so RegisterAppStart below is not reached in that case.
                logger.Info(LTAG, "application created");
            }

            RegisterAppStart(new AppStart());
        }

        /// <summary>
        /// Thread-safe Lazy: the first read of Context creates the single AppContext, and every
        /// later read from any thread returns that same instance.
        /// </summary>
        private static readonly Lazy<AppContext> _contextHolder = new Lazy<AppContext>(true);

        public static EVContext Context
        {
            get { return _contextHolder.Value; }
        }

        private void RegisterAttributedImplementations()
        {
            // CreatableTypes() without an argument scans the assembly of this App class; the
            // platform assembly's creatable types are appended only when one was supplied.
            var allTypes = CreatableTypes().ToList();
            if (_assembly != null)
                allTypes.AddRange(CreatableTypes(_assembly));

            // Pairs each attributed type with each interface it implements and reads the attribute
            // declared on that type itself, not inherited; the query is deferred, so each of the
            // three filters below enumerates it again.
            var pairsAndAttrs = allTypes.WithAttribute<Events.IOC.ImplementationAttribute>().AsInterfaces().Select(
                pair => new {pair, Attribute = (Events.IOC.ImplementationAttribute)pair.ImplementationType.GetCustomAttributes(typeof(Events.IOC.ImplementationAttribute), false)[0]}
            );

            // Singleton with Lazy set is built on first resolve, singleton without it is built
            // now, and Prototype gives a new instance per resolve regardless of Lazy; a scope
            // other than these two is not registered here.
            pairsAndAttrs.Where(t => t.Attribute.Lazy && t.Attribute.Scope == Events.IOC.Scope.Singleton)
                .Select(t => t.pair).RegisterAsLazySingleton();

            pairsAndAttrs.Where(t => !t.Attribute.Lazy && t.Attribute.Scope == Events.IOC.Scope.Singleton)
                .Select(t => t.pair).RegisterAsSingleton();

            pairsAndAttrs.Where(t => t.Attribute.Scope == Events.IOC.Scope.Prototype)
                .Select(t => t.pair).RegisterAsDynamic();

            Log.Debug(LTAG, "Registered attributed implementations");
        }

        public override void Initialize()
        {
            Log.Debug(LTAG, "Initialize");
        }

        void InitializeAppSettings()
        {
        }

        /// <summary>
        /// Creates a random GUID app id only when the preferences store has none, so once stored
        /// the id stays the same across launches.
        /// </summary>
        void CheckAppId()
        {
            var preferencesProvider = Mvx.Resolve<AbstractPreferencesProvider>();
            if (!preferencesProvider.ContainsKey("events.global.appId"))
                preferencesProvider.PutPreference(new Preference("events.global.appId", Guid.NewGuid().ToString()));
        }

        /// <summary>
        /// Parses the bundled conference file, then uses the parsed conference's Context to look up
        /// a file with the same name among that context's resources; if that file exists, its parse
        /// replaces the bundled result before it is handed to the conference manager.
        /// </summary>
        public void SetupConference()
        {
            Log.Debug(LTAG, "IResourceHelper Resolved");
            IResource conferenceResource = EVBundle.Instance.GetBundleResource(ConferenceDataFileName);

            if (!conferenceResource.Exists)
            {
                Log.Error(LTAG, "Could not read conference data");
            }

            IResource settingsResource = null;

            IConference conference = null;
            ConferenceParser conferenceParser = new ConferenceParser();
            using (var stream = conferenceResource.Open())
            {
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        conference = conferenceParser.Parse(reader.ReadToEnd());
                        // This lookup needs the Context from the first parse, so it can only
                        // happen after parsing the bundled file.
                        settingsResource = EVResources.GetResource(conference.Context).GetResource(ConferenceDataFileName);
                    }
                }
            }

            if (settingsResource != null && settingsResource.Exists)
            {
                using (var stream = settingsResource.Open())
                {
                    using (var reader = new StreamReader(stream))
                    {
                        // The override replaces the bundled conference object entirely; nothing
                        // from the first parse is kept.
                        conference = conferenceParser.Parse(reader.ReadToEnd());
                    }
                }
            }

            Mvx.Resolve<IConferenceManager>().OpenConference(conference);
        }

        private void RegisterDalFactories()
        {
            Mvx.LazyConstructAndRegisterSingleton<IMergerFactory, MergerFactory>();
        }

        private void RegisterSingletonEntities()
        {
            // The culture is fixed to "ru-RU" and registered under IApplicationCulture rather than
            // its concrete type.
            Mvx.RegisterSingleton(new ApplicationCulture("ru-RU") as IApplicationCulture);
        }

        /// <summary>
        /// Forces each listed plugin to load so that its services are in the container before
        /// anything resolves them.
        /// </summary>
        private void EnsurePluginsLoaded()
        {
            // plugins which need to be loaded here
            Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader.Instance.EnsureLoaded();
            Cirrious.MvvmCross.Plugins.File.PluginLoader.Instance.EnsureLoaded();
            Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader.Instance.EnsureLoaded();
            Cirrious.MvvmCross.Plugins.Visibility.PluginLoader.Instance.EnsureLoaded();
            Cirrious.MvvmCross.Plugins.Color.PluginLoader.Instance.EnsureLoaded();
        }

        public void RegisterComponents()
        {
            var logger = Mvx.Resolve<Logger>();
            // ProjectComponentResolver is the alias for Events.Components.ComponentResolver
            // declared at the top of the namespace.
            Mvx.RegisterSingleton<IComponentResolver>(new ProjectComponentResolver());
            Mvx.RegisterSingleton(new NotificationCenter());
            Mvx.LazyConstructAndRegisterSingleton<IDataProcessor, DataProcessor>();
            Mvx.LazyConstructAndRegisterSingleton<ITimeCurvatureService, TimeCurvatureService>();
            Mvx.RegisterSingleton(new AuthService());
            Mvx.RegisterSingleton<IScheduleCalculatorService>(new ScheduleCalculatorService());
            // Passing the factory method makes this a lazy singleton: UpdateContext.Create runs on
            // first resolve, not here.
            Mvx.RegisterSingleton<UpdateContext>(UpdateContext.Create);

            // The manager shares the logger resolved above and is registered under its concrete
            // type ComponentManager.
            var componentManager = new ComponentManager(logger);
            Mvx.RegisterSingleton(componentManager);
        }

        private void RegisterRepositories()
        {
            Mvx.RegisterSingleton<IRepositoryFactory>(new SQLiteRepositoryFactory());
            Mvx.RegisterSingleton<IIdentityMap>(new IdentityMap());
            Mvx.LazyConstructAndRegisterSingleton<ISpeakerAccessor, SpeakerAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<ISessionsAccessor, SessionAccessor>();
            // Unlike the lazy accessors around it, LocationAccessor is constructed immediately, so
            // whatever its constructor needs must already be registered by this point.
            Mvx.ConstructAndRegisterSingleton<ILocationAccessor, LocationAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<IDateVersionAccessor, DateVersionAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<IAfterpartyAccessor, AfterpartyAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<ITrackAccessor, TrackAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<INotificationAccessor, NotificationAccessor>();
            Mvx.LazyConstructAndRegisterSingleton<IDocumentAccessor, DocumentAccessor>();
            Mvx.RegisterSingleton<IIdStorage>(new IdStorage());
            Mvx.RegisterSingleton<ICountSimultaneouslyNotificationsStorage>(new CountSimultaneouslyNotificationsStorage());
        }

        /// <summary>
        /// With lazy registration NotificationController is built on first resolve; otherwise it is
        /// built now, and its constructor dependencies must be registered before this call, which
        /// runs after components and repositories.
        /// </summary>
        private void RegisterServices(bool usingLazyRegister)
        {
            // NotificationController init
            if (usingLazyRegister)
            {
                Log.Debug(LTAG, "lazy register NotificationController");
                Mvx.LazyConstructAndRegisterSingleton<NotificationController, NotificationController>();
            }
            else
            {
                Log.Debug(LTAG, "register NotificationController now");
                Mvx.ConstructAndRegisterSingleton<NotificationController, NotificationController>();
            }
        }

        public void AfterBind()
        {
            // Creates all database tables through DataBaseManager.
            DataBaseManager.CreateAllTables();
        }
    }

    /// <summary>
    /// Concrete EVContext served as the shared App.Context; its parameterless constructor lets the
    /// Lazy holder create it.
    /// </summary>
    public sealed class AppContext: EVContext
    {
        public AppContext()
        {
        }
    }


}
