/*
 * The main menu. It builds one MenuItemViewModel per UI component of the current conference and
 * rebuilds them when a data-updated notification arrives. It also saves and restores the selected
 * item by name. Startup parameters arrive in Init(reportId, showWhatsOn) and are kept in static
 * fields. ShowTimeTable later reads them to open the schedule item, in what's-on mode if
 * requested, and then a single report.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using System.Linq;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Events.Components;
using Events.DataBindings;
using Events.Flurry;
using Events.Services;
using Events.Utils;
using System;

namespace Events.ViewModels
{
    public class MainMenuViewModel : MvxViewModel
    {
        const string LTAG = "MainMenuViewModel";

        private const string URL = "http://conference-site.example";
        
        /// <summary>
        /// A value of -1 means there is no report to open. The field is static, so a value set by
        /// Init on one instance is seen by ShowTimeTable on any instance.
        /// </summary>
        public static int showReport = -1;
        
        /// <summary>
        /// ShowTimeTable reads this but does not reset it.
        /// </summary>
        public static bool ShowWhatsOnHack = false;
        
        public MainMenuViewModel()
        {
        }

        public ICommand ShowWebsiteCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IAnalyticsService>().TrackDevSiteOpenedEvent();
                    // The plugin is ensured loaded here so that IMvxWebBrowserTask can be resolved
                    // on the next line.
                    Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(URL);
                });
            }
        }
        
        private readonly IObservableCollection<MenuItemViewModel> _menuItems = new SimpleObservableCollection<MenuItemViewModel>();
        public IObservableCollection<MenuItemViewModel> MenuItems
        {
            get { return _menuItems; }
        }

        public ICommand MenuItemClick
        {
            get { return new MvxCommand<MenuItemViewModel>(OnMenuItemClick); }
        }
        
        void OnMenuItemClick(MenuItemViewModel itemViewModel)
        {
            itemViewModel.OnClick();
        }
        
        public void ShowTimeTable()
        {
            if (ShowWhatsOnHack == true) {
                ScheduleViewModel.ShowHack = ScheduleHack.WhatsOn;
            }

            // First throws InvalidOperationException when no menu item's component has
            // ScheduleViewModel as its view model type.
            var scheduleInfo = MenuItems.First(m => m.Component.ViewModelType.Equals(typeof(ScheduleViewModel)));
            scheduleInfo.OnClick();

            if (showReport != -1)
            {
                var requestedBy = new MvxRequestedBy(MvxRequestedByType.UserAction);
                var paramObject = new TimeTableItemViewModel.Request(showReport);
            
                ShowViewModel<TimeTableItemViewModel>(paramObject, requestedBy: requestedBy);
                // Reset after navigating, so a later call does not reopen the same report.
                showReport = -1;
            }
        }
        
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);
            // The parameterless Init runs here, so analytics tracking, menu building, the
            // data-update subscription and the component manager start happen when the bundle is
            // applied.
            Init();
        }
        
        void InitializeMenuItems()
        {
            Log.Debug(LTAG, "Initializing menu items");

            // Cleared first, so a rebuild after a data update replaces the items instead of
            // appending duplicates.
            MenuItems.Clear();
            
            var menuItems = Mvx.GetSingleton<IConferenceManager>().CurrentConferece.UIComponents;
            foreach (var iuiComponent in menuItems)
            {
                Log.Debug(LTAG, "Adding item: {0}", iuiComponent.Name);
                
                var item = new MenuItemViewModel(iuiComponent, this);
                MenuItems.Add(item);
            }

            if (MenuItems.Count() > 0)
            {
                // Selecting the first item deselects the others through MenuItemViewModel's
                // setter. After a rebuild the selection therefore returns to the first item.
                MenuItems.First().IsItemSelected = true;
            }

            RaisePropertyChanged(() => MenuItems);
        }

        public void Init()
        {
            Mvx.Resolve<IAnalyticsService>().TrackApplicationWasOpened();
            Mvx.Resolve<IAnalyticsService>().TrackApplicationBecomeActive();
            InitializeMenuItems();
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.DataIsUpdated, OnDataUpdated);
            Mvx.Resolve<ComponentManager>().OnApplicationStarted();
        }

        void OnDataUpdated()
        {
            // Rebuilding goes through the main thread because MenuItems is bound to the UI.
            InvokeOnMainThread(InitializeMenuItems);
        }

        const string selected_menu_item = "selected_menu_item";
        
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            if(bundle != null)
            {
                foreach (MenuItemViewModel m in MenuItems)
                {
                    if(m.IsItemSelected)
                    {
                        // Stored by name. If several items were selected, the last one in the list
                        // wins.
                        bundle.Data [selected_menu_item] = m.Name;
                    }
                }
            }
            
            base.SaveStateToBundle(bundle);
        }
        
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            
            if (state != null && state.Data != null && state.Data.ContainsKey(selected_menu_item))
            {
                foreach (MenuItemViewModel m in MenuItems)
                {
                    // Matching needs MenuItems already built. Each match, once selected, deselects
                    // the others, so the last matching name ends up selected.
                    if(m.Name.Equals(state.Data[selected_menu_item]))
                    {
                        m.IsItemSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Receives the members of the anonymous object from AppStart. For example, { reportId = 12
        /// } gives showReport 12 and ShowWhatsOnHack false, and no arguments give -1 and false.
        /// </summary>
        public void Init(int reportId = -1, bool showWhatsOn = false)
        {
            showReport = reportId;
            ShowWhatsOnHack = showWhatsOn;
        }
    }
}
