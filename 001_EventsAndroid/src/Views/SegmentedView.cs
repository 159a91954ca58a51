/*
 * Fragment base that hosts a child fragment in its MainFragmentContainer and swaps that child to
 * match either the view model's selected segment item or a navigation request. InflateView
 * resolves the view-model loader and view finder, inflates the layout, and wires the navigation
 * header's segment changes to the view model. It also registers the view with the custom presenter
 * under T, and OnDetach unregisters it. Selection changes reach Show through SelectedItemChanged;
 * OnCreate and OnViewModelSet subscribe to it and OnDestroy unsubscribes. Presenter requests
 * arrive through Show(request), which loads the view model and defers the swap to ReplaceView.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Text.Util;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Events.Android.Controls.Adapters;
using Events.Android.Controls.Navigation;
using Events.DataBindings;
using Events.Services;
using Events.ViewModels;

namespace Events.Android.Views
{
    public abstract class SegmentedView<T> : SingletonBaseFragment<T>, IComponentContainer where T : SegmentedViewModel
    {
        /// <summary>
        /// Creates child fragments when the fragment manager holds none with the view type's tag.
        /// </summary>
        private readonly FragmentFactory _fragmentFactory = new FragmentFactory();
        private IMvxViewModelLoader _loaderService;
        private IMvxViewsContainer _finder;
        /// <summary>
        /// The child fragment currently shown; cleared in OnStop when this view is being removed.
        /// </summary>
        private BaseView mContent;
        private BaseView lastAddedFragment;
        private NavigationHeader navigationHeader;
        protected SegmentedView()
        {
        }

        public override void OnDetach()
        {
            base.OnDetach();
            Mvx.Resolve<ICustomPresenter>().Unregister(this);
        }

        public override void OnStop()
        {
            base.OnStop();
            // The child is removed and forgotten only when this fragment is leaving, so a stopped
            // view that stays keeps its content.
            if (IsRemoving && mContent != null)
            {
                var transaction = FragmentManager.BeginTransaction();
                transaction.Remove(mContent);
                transaction.Commit();
                mContent = null;
            }
        }

        /// <summary>
        /// Created in OnActivityCreated, so Show(request) depends on that having run.
        /// </summary>
        private global::Android.OS.Handler _handler;

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            _handler = new global::Android.OS.Handler();
        }

        public bool Show(MvxViewModelRequest request, bool pop = false)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request is null");
            }
            // The view model is loaded synchronously, but the swap is posted with zero delay, so
            // it runs on a later pass of the handler's message loop rather than inside the
            // presenter's call.
            var loadedViewModel = _loaderService.LoadViewModel(request, null);
            var viewForViewModel = _finder.GetViewType(loadedViewModel.GetType());
            _handler.PostDelayed(() =>
            {
                ReplaceView(loadedViewModel, viewForViewModel);
            }, 0);            
            return true;
        }
        
        private void ReplaceView(IMvxViewModel viewModel, Type viewType)
        {
            var oldFragment = FragmentManager.FindFragmentById(Resource.Id.MainFragmentContainer);
            // Nothing happens when the requested view type is this host, the current or the
            // displayed fragment, so repeated requests for the same page are ignored.
            if (!GetType().Equals(viewType) && (mContent == null || !(mContent.GetType().Equals(viewType))))
            {
                // Also skipped when the container already holds a fragment of the requested type,
                // so that fragment is not replaced with one of its own type.
                if (oldFragment == null || !oldFragment.GetType().Equals(viewType))
                {
                    var transaction = FragmentManager.BeginTransaction();
                    mContent = FragmentForType(viewType);
                    // The loaded view model is attached before the transaction commits.
                    mContent.ViewModel = (BaseViewModel)viewModel;
                    if (oldFragment != null)
                    {
                        // Replace swaps out the existing fragment; the tag is the type's name,
                        // which FragmentForType later uses to find and reuse this instance.
                        transaction.Replace(Resource.Id.MainFragmentContainer, mContent, viewType.ToString());
                    }
                    else // First fragment
                    {
                        transaction.Add(Resource.Id.MainFragmentContainer, mContent, viewType.ToString());
                    }
                    lastAddedFragment = mContent;
                    transaction.Commit();                    
                }
            }                
        }

        private BaseView FragmentForType(Type viewType)
        {
            // Lookup by tag keeps one fragment per view type; a new instance is made only when the
            // manager holds none.
            var _viewFragment = FragmentManager.FindFragmentByTag(viewType.ToString()) as BaseView;
            if (_viewFragment == null)
            {
                return _fragmentFactory.CreateFragment(viewType);
            }
            return _viewFragment;
        }

        /// <summary>
        /// Reports the request as handled without changing the displayed content; ShowMenu does the
        /// same.
        /// </summary>
        public bool Pop(MvxViewModelRequest request)
        {			       
            return true;
        }

        public bool ShowMenu(MvxViewModelRequest request)
        {
            return true;
        }

        /// <summary>
        /// Container <see cref="BaseView"/> which could be called in case when you need set initial <see cref="BaseView"/> for your view.
        /// </summary>
        protected virtual void Show(SegmentItemViewModel item, bool fromPopRequest)
        {
            if (item != null)
            {
                var oldFragment = FragmentManager.FindFragmentById(Resource.Id.MainFragmentContainer);
                // item only decides whether to act; the view model type comes from
                // ViewModel.SelectedItem, and a new view model is constructed on every call.
                var viewModel = Mvx.IocConstruct(ViewModel.SelectedItem.ViewModelType);
                var viewType = _finder.GetViewType(viewModel.GetType());
                
                // When the container already shows a fragment of this view type, nothing is
                // replaced and the newly built view model is not attached.
                if (oldFragment == null || !oldFragment.GetType().Equals(viewType))
                {
                    var transaction = FragmentManager.BeginTransaction();
                    mContent = FragmentForType(viewType);
                    mContent.ViewModel = (BaseViewModel)viewModel;
                    if (oldFragment != null)
                    {
                        transaction.Replace(Resource.Id.MainFragmentContainer, mContent, viewType.ToString());
                    }
                    else // First fragment
                    {
                        transaction.Add(Resource.Id.MainFragmentContainer, mContent, viewType.ToString());
                    }
                    lastAddedFragment = mContent;
                    transaction.Commit();
                    try
                    {
                        // Runs the commit at once so the child exists before Show returns;
                        // failures are logged rather than thrown.
                        FragmentManager.ExecutePendingTransactions();
                    }
                    catch (Exception e)
                    {
                        Log.Error("SegmentedView", e.Message);
                        Log.Debug("SegmentedView", e.ToString());
                    }
                }
            }
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();            
            ViewModel.PostInit();
            
            // The named handler is removed first so it is subscribed at most once, and OnDestroy
            // removes it.
            ViewModel.SelectedItemChanged -= OnSelectedItemChanged;
            ViewModel.SelectedItemChanged += OnSelectedItemChanged;
            if (ViewModel != null && ViewModel.SelectedItem != null)
            {
                // Posted to the view's queue, so the child is shown on a later UI pass rather than
                // inside this call.
                View.Post(() =>
                    {
                        Show(ViewModel.SelectedItem, false);
                    });                
            }
        }

        private void OnSelectedItemChanged(object sender, Events.ViewModels.SelectedItemChangedEventArgs args)
        {
            Show(args.ViewModel, args.ChangedByPopRequest);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The presenter sets RequestedBy only after Start, so a pop request restores the saved
            // tab here, before the view shows the selected one.
            if (ViewModel != null)
            {
                ViewModel.PostInit();
            }
            // Subscribes only when a selection exists; OnDestroy unsubscribes whenever a view model
            // is present.
            if (ViewModel != null && ViewModel.SelectedItem != null)
            {
                ViewModel.SelectedItemChanged -= OnSelectedItemChanged;
                ViewModel.SelectedItemChanged += OnSelectedItemChanged;
            }
        }

		public override void OnDestroy ()
		{
			base.OnDestroy ();
            if (ViewModel != null)
            {
                ViewModel.SelectedItemChanged -= OnSelectedItemChanged;
            }
		}

		public override void PrepareToFadeOut ()
		{
			base.PrepareToFadeOut ();
			// Removes the whole child container from the root view, which is treated as a
			// ViewGroup.
			if (View != null) {
				var vg = View.FindViewById<ViewGroup> (Resource.Id.MainFragmentContainer);
				if (vg != null) {
					(View as ViewGroup).RemoveView (vg);
				}
			}
		}

        protected override global::Android.Views.View InflateView()
        {
            if (_loaderService == null)
            {
                // TryResolve is tried first; if it fails, Resolve is tried and any exception is
                // only logged, so the field can stay null.
                var result = Mvx.TryResolve(out _loaderService);
                if (!result)
                {
                    Log.Error(Tag, "Loader resolver result = {0}", result);
                    try
                    {
                        _loaderService = Mvx.Resolve<IMvxViewModelLoader>();
                    }
                    catch (Exception e)
                    {
                        Log.Error(Tag, e.StackTrace);
                    }
                }
            }
            if (_finder == null)
            {
                var result = Mvx.TryResolve(out _finder);
                if (!result)
                {
                    Log.Error(Tag, "Finder resolver result = {0}", result);
                    try
                    {
                        _finder = Mvx.Resolve<IMvxViewsContainer>();
                    }
                    catch (Exception e)
                    {
                        Log.Error(Tag, e.StackTrace);
                    }
                }
            }
            var inflated = this.BindingInflate(Resource.Layout.SegmentedViewLayout, null);
			navigationHeader = inflated.FindViewById<NavigationHeader>(Resource.Id.NavigationHeader);
            navigationHeader.SegmentedSelectionChanged += OnSegmentedItemChanged;
            Mvx.Resolve<ICustomPresenter>().Register(typeof(T), this);

            // With a selection, the child is shown now; without one, any fragment left in the
            // container is removed so the container starts empty.
            if (ViewModel != null && ViewModel.SelectedItem != null)
            {
                Show(ViewModel.SelectedItem, false);
            }
            else
            {
                var content = FragmentManager.FindFragmentById(Resource.Id.MainFragmentContainer);
                if (content != null)
                {
                    var transaction = FragmentManager.BeginTransaction();
                    transaction.Remove(content);
                    transaction.Commit();
                }
            }
            return inflated;
        }    

        private void OnSegmentedItemChanged(object sender, Events.Android.Controls.ColoredSpinner.SelectedItemChangedEventArgs e)
        {
            // No fragment is changed here; the spinner position indexes SegmentItems, so position
            // 2 selects SegmentItems[2].
            ViewModel.SelectedItem = ViewModel.SegmentItems[e.Position];
        }
    }
}
