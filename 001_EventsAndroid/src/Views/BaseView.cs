/*
 * Base class for the app's MvvmCross fragments. OnCreateView is sealed and gets the layout from
 * each subclass's InflateView. OnResume and OnPause pair analytics tracking with adding and
 * removing a DataReloaded observer, and the PrepareToFadeOut overloads restyle the shared header
 * before a transition. BaseView<TViewModel> narrows ViewModel to a concrete type, calls
 * OnViewModelSet after each assignment, and writes the view model's saved state into the bundle
 * when an IMvxSavedStateConverter is registered.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.CrossCore.Platform;
using Android.OS;
using Android.Views;
using Events.Analytics;
using Events.Android.Controls.Navigation;
using Events.ViewModels;
using Android.Util;
using Events.Utils;
using Android.App;
using System.Collections.Generic;
using Android.Widget;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using System;
using Android.Content;
using Android.Content.Res;
using Events.Android.Controls;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Android.Animation;
using Android.Graphics.Drawables.Shapes;
using Cirrious.MvvmCross.Views;
using Events.PlatformBridge;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Android.Views.Animations;

namespace Events.Android.Views
{
	/// <summary>
	/// Signature of FragmentLoaded, which is raised on every resume, not only the first.
	/// </summary>
	public delegate void OnFragmentLoad();

    public abstract class BaseView : MvxFragment
    {
        protected abstract View InflateView();
        
        public event OnFragmentLoad FragmentLoaded;

        private bool _wantTouchEvents = true;


        /// <summary>
        /// Created per fragment. It is told the fragment became active in OnResume and inactive in
        /// OnPause.
        /// </summary>
        AndroidViewAnalyzer ava;

        public BaseView()
        {
            ava = new AndroidViewAnalyzer(this);
        }

        /// <summary>
        /// Sets the header title with the title-style layout, but only when name, the view and a
        /// header with id itemHeader all exist. The white-background step runs in every case.
        /// </summary>
        public virtual void PrepareToFadeOut(string name)
        {
            if ((name != null) && (this.View != null))
            {
				var header = this.View.FindViewById<Events.Android.Controls.Navigation.NavigationHeader>(Resource.Id.itemHeader);
				if (header != null) {
					header.TitleText = name;
					header.Setup(Resource.Drawable.top_h, NavigationHeader.ActionType.Title);
				}
            }
            PrepareToFadeOut();
        }



        /// <summary>
        /// Switches the header to the tabbed style and binds the segment items. Null items, no view
        /// or no header leave the header unchanged.
        /// </summary>
        public virtual void PrepareToFadeOut(IEnumerable<SegmentItemViewModel> items)
        {
            if ((items != null) && (this.View != null))
            {
				var header = this.View.FindViewById<Events.Android.Controls.Navigation.NavigationHeader>(Resource.Id.itemHeader);
                if (header != null)
                {
                    header.Setup(Resource.Drawable.top_h, NavigationHeader.ActionType.Tabbed);

                    header.SegmentedItemsSource = items;                   
                }                
            }
            PrepareToFadeOut();
        }

        /// <summary>
        /// Nothing happens before the view exists.
        /// </summary>
        public virtual void PrepareToFadeOut()
        {
            if (this.View != null)
                this.View.SetBackgroundColor(global::Android.Graphics.Color.White);
        }

        /// <summary>
        /// Log tag taken from the Java class name of the concrete fragment.
        /// </summary>
        private string LTAG
        {
            get { return this.Class.Name; }
        }
	   
        #region ***** View ******
        
        public sealed override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view returned by the base call is discarded, and the fragment shows whatever
            // InflateView builds.
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = InflateView();
            ApplyMenuButtonColor(view);
            return view;
        }

        [Obsolete("Empty method")]
        private void ApplyMenuButtonColor(View root)
        {
        }

        /// <summary>
        /// Binding inflation with no parent view group.
        /// </summary>
        protected View BindingInflate(int resourceId)
        {
            return this.BindingInflate(resourceId, null);
        }

        /// <summary>
        /// Read straight from the view model, so ViewModel must already be set.
        /// </summary>
        public bool DisposeOnPop
        {
            get { return ViewModel.DisposeOnPop; }
        }

        public virtual bool WantTouchEvents
        {
            get
            {
                return _wantTouchEvents;
            }
            protected set
            {
                _wantTouchEvents = value;
            }
        }

        #endregion

        #region ***** IView ******

        public virtual new BaseViewModel ViewModel
        {
            get
            {
                return (BaseViewModel)base.ViewModel;
            }
            set
            {
                // A null or equal view model is ignored, so reassigning the same instance
                // reapplies nothing.
                if (value == null || value.Equals(base.ViewModel)) return;
                base.ViewModel = value;
                ApplyMenuButtonColor(this.View);
            }
        }

        #endregion

        public override void OnAttach(Activity activity)
        {
            Log.Debug("BaseFragment", string.Format("[{0}] Attach", this.Class.Name));
            base.OnAttach(activity);
        }

        public override void OnDetach()
        {
            Log.Debug("BaseFragment", string.Format("[{0}] Detach", this.Class.Name));
            base.OnDetach();
        }
		
		public override void OnResume()
		{
			base.OnResume();
			Log.Debug("FLURRY_TAG", "Resume BaseView+" + this.GetType().Name);
			ava.TrackViewControllerBecomeActive();
			
			// Handlers run on every resume, after the analytics call.
			if (FragmentLoaded != null)
            {
                FragmentLoaded();
            }
            // Added on each resume and removed in OnPause, so only a resumed fragment reacts to
            // DataReloaded.
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.DataReloaded,
                                                                         OnDataReloaded);
        }
		
		public override void OnPause()
		{
			Log.Debug("FLURRY_TAG", "Pause BaseView+" + this.GetType().Name);
			ava.TrackViewControllerBecomeInactive();

            // Removed before base.OnPause, mirroring the add that follows base.OnResume.
            Mvx.Resolve<NotificationCenter>().RemoveObserver(StandartNotificationsList.DataReloaded,
                                                             OnDataReloaded);

            base.OnPause();
		}

        /// <summary>
        /// Passes the reload on to the view model. Subclasses can override it to refresh their own
        /// views as well.
        /// </summary>
        protected virtual void OnDataReloaded()
        {
            Log.Info(LTAG, "DataReloaded");
            ViewModel.NotifyDataChanged();
        }
	}

   
    public abstract class BaseView<TViewModel> : BaseView
          where TViewModel : BaseViewModel
    {
        protected BaseView()
        {
        }

        /// <summary>
        /// Hook called after every assignment through this property, including null or unchanged
        /// values that the base setter ignores.
        /// </summary>
        protected virtual void OnViewModelSet()
        {
        }

        /// <summary>
        /// Простая обертка над базовым ViewModel
        /// </summary>
        public virtual new TViewModel ViewModel
        {
            get
            {
                return (TViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
                OnViewModelSet();
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            IMvxSavedStateConverter serializer;
            // Without a registered converter, nothing from the view model is saved, although the
            // base state was already written.
            if (!Mvx.TryResolve<IMvxSavedStateConverter>(out serializer))
            {
                MvxTrace.Trace("No saved state converter available - this is OK if seen during start");
                return;
            }

            if (ViewModel != null)
            {
                // Adds the view model's own state bundle on top of what the base fragment saved.
                var saveState = ViewModel.SaveStateBundle();
                serializer.Write(outState, saveState);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
        }

        /// <summary>
        /// Reverse of the save path. A null bundle or no converter gives null; otherwise the
        /// converter reads the view model state back.
        /// </summary>
        private static Cirrious.MvvmCross.ViewModels.IMvxBundle GetSavedStateFromBundle(Bundle bundle)
        {
            if (bundle == null)
                return null;

            IMvxSavedStateConverter serializer;
            if (!Mvx.TryResolve<IMvxSavedStateConverter>(out serializer))
            {
                MvxTrace.Trace("No saved state converter available - this is OK if seen during start");
                return null;
            }

            var state = serializer.Read(bundle);
            return state;
        }
    }
}
