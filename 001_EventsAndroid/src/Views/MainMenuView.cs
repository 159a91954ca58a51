/*
 * Hosts the main screen: a content area that swaps view-model fragments and a side menu revealed
 * by dragging the content sideways or pressing the menu key. Navigation requests arrive through
 * Show and Pop. They are queued while the activity is stopped or a fragment is still loading, and
 * are mirrored in a request back stack that is saved and restored with the instance state. Touches
 * passed to HandleTouch drag the content; on release the finger velocity picks HideContent (open
 * the menu) or ShowContent (close it). Both end in LoopScaleContentAsync, whose completion
 * callbacks re-enable sliding and touch. Lifecycle methods register the screen with the presenter
 * and bind the scheduled-notification service, which calls back into the recipient methods.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.VK.Sdk;
using Com.VK.Sdk.Util;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Dialog.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Views;
using Cirrious.MvvmCross.Plugins.Visibility;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Events.Android.Controls;
using Events.Android.Flurry;
using Events.Android.Services;
using Events.Android.Services.Notifications;
using Events.Android.Services.PushNotifications;
using Events.Android.Utils;
using Events.DAL;
using Events.Flurry;
using Events.PlatformBridge;
using Events.Services;
using Events.Services.Chat;
using Events.ViewModels;
using PushSharp.Client;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using Android.Net;
using Android.Animation;
using Android.Views.Animations;

namespace Events.Android.Views
{
	public class MainMenuView : BaseActivity<MainMenuViewModel>, IComponentContainer, IScheduledNotificationsRecipient
	{
		/// <summary>
		/// Release speeds are in pixels per millisecond, the tracker units set in HandleTouch. A
		/// speed below MinVelocity counts as a slow release, and DefaultVelocity replaces it when a
		/// slide is forced to finish.
		/// </summary>
		private const float MinVelocity = 1.5f;
		private const float DefaultVelocity = 4f;

		/// <summary>
		/// Width of the left-edge strip that accepts an opening drag while the menu is closed;
		/// ShowContent's completion restores the gesture region to it.
		/// </summary>
		static readonly float MinLeftSlideMargin = DimensionCalculator.Instance.PixelsFromDP(12f);
		MenuAnimatedFrameLayout _rootView;

		ViewGroup _menuLayout;

		View _contentView;

		View _menuButton;

		View _menuBackground;

		/// <summary>
		/// Menu drag area: Left 0, Right the menu width, Top 0 and Bottom float.MaxValue, so only
		/// the x coordinate decides containment. It is set once layout is known.
		/// </summary>
		readonly RectF _bounds = new RectF();

		/// <summary>
		/// Short side of the content view, used as the right edge of the gesture region while the
		/// menu is open.
		/// </summary>
		float _contentInitialWidth;

		ViewConfiguration _configuration;

		VelocityTracker _velocityTracker;

		float _maxVelocity;

		/// <summary>
		/// Counts historical samples of moves made outside the menu area; a release with fewer than
		/// 8 is treated as a tap and closes the menu.
		/// </summary>
		int _click;

		/// <summary>
		/// True from Down until Up or Cancel; while set, OnTouchEvent reports every event as
		/// handled.
		/// </summary>
		volatile bool _fingerMove;

		float _fingerX;

		string dialogTitle = string.Empty;
		string dialogDescription = string.Empty;

		float _currentXVelocity;

		/// <summary>
		/// Set when any sample of the gesture falls inside _bounds, so Move drags the content and
		/// Up finishes the slide instead of counting as a tap.
		/// </summary>
		bool _handleSlide;

		/// <summary>
		/// Last in-bounds point, the reference for the next move delta; cleared on Up or Cancel so
		/// each gesture starts from its own first point.
		/// </summary>
		PointF previousP;

		/// <summary>
		/// _touchEventsEnabled is cleared while a slide animation runs; _slideMenuEnabled blocks a
		/// second open or close until the current one completes.
		/// </summary>
		volatile bool _touchEventsEnabled = true;
		bool _slideMenuEnabled = true;

		bool _isMenuOpened;
		/// <summary>
		/// Width in pixels near a menu edge where a slow release reverses direction in HideContent
		/// and ShowContent.
		/// </summary>
		const float BackMarginX = 60f;
		const float offsetRatio = 50f;

		const string LTAG = "MainMenuView";

		/// <summary>
		/// True between OnStart and OnStop; Show queues requests while it is false.
		/// </summary>
		bool isStarted;

		IMvxViewModelLoader _loaderService;
		IMvxViewsContainer _finder;

		readonly FragmentFactory _fragmentFactory = new FragmentFactory();

		/// <summary>
		/// Notification handed over before the screen is used; the next Show displays it once as an
		/// alert and clears it.
		/// </summary>
		static Notification _startupNotification;

		/// <summary>
		/// Pending Show calls, kept as two parallel queues of requests and their pop flags that are
		/// enqueued and dequeued together.
		/// </summary>
		readonly Queue<MvxViewModelRequest> _showQueue = new Queue<MvxViewModelRequest>();

		readonly Queue<bool> _showQueuePops = new Queue<bool>();

		/// <summary>
		/// The current fragment's WantTouchEvents, restored by the menu animation callbacks when
		/// they finish.
		/// </summary>
		bool _touchEventRequested = true;

		/// <summary>
		/// False from the start of a fragment swap until the new fragment raises FragmentLoaded;
		/// Show queues requests meanwhile.
		/// </summary>
		bool showComplete = true;

		public MainMenuView()
		{
		}

		/// <summary>
		/// Handles a push-notification tap delivered to the running activity: MvvmCross setup is
		/// made ready, and the message title and description are read from the intent extras.
		/// </summary>
		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
			var extras = intent.Extras;
			if(intent.Action != null && intent.Action.StartsWith("events.android.services.pushNotifications.PushHandlerService.ACTION_REMOTE_NOTIFICATION"))
            {
				var setup = Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
				setup.EnsureInitialized();
                dialogTitle = intent.GetStringExtra("events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_TITLE");
                dialogDescription = intent.GetStringExtra("events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_DESCRIPTION");
            } 
		}

		protected override void OnCreate(Bundle bundle)
		{
			if (bundle != null)
            {
				var setup = Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
				setup.EnsureInitialized();
            }

			if(this.Intent.Action != null && this.Intent.Action.StartsWith("events.android.services.pushNotifications.PushHandlerService.ACTION_REMOTE_NOTIFICATION"))
            {
				var setup = Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
				setup.EnsureInitialized();
                dialogTitle = this.Intent.GetStringExtra("events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_TITLE");
                dialogDescription = this.Intent.GetStringExtra("events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_DESCRIPTION");
            }
			{
				var setup = Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
				setup.EnsureInitialized();
			}

			Log.Debug(this.GetType().ToString(), "OnCreate");

			this.FragmentManager.BackStackChanged += FragmentManager_BackStackChanged;

			// Each service is resolved once per instance. If TryResolve fails, a plain Resolve is
			// tried so its exception is logged with a stack trace. The pending-rating awaiter is
			// scheduled only in this first-resolution branch.
			if (_loaderService == null)
			{
				var loaderResolved = Mvx.TryResolve<IMvxViewModelLoader>(out _loaderService);
				if (!loaderResolved)
				{
					Log.Error(LTAG,"Loader resolver result = {0}", loaderResolved);
					try
					{
						_loaderService = Mvx.Resolve<IMvxViewModelLoader>();
					}catch(Exception e)
					{
						Log.Error(LTAG, e.StackTrace);
					}
				}
				Mvx.Resolve<IPendingRatingNetworkAwaiter>().Schedule();
			}

			if (_finder == null)
			{
				var finderResolved = Mvx.TryResolve<IMvxViewsContainer>(out _finder);
				if (!finderResolved)
				{
					Log.Error(LTAG, "Finder resolver result = {0}", finderResolved);
					try
					{
						_finder = Mvx.Resolve<IMvxViewsContainer>();
					}catch(Exception e)
					{
						Log.Error(LTAG, e.StackTrace);
					}
				}
			}

			Thread.CurrentThread.Priority = ThreadPriority.Highest;


			base.OnCreate(bundle);

			_contentView = FindViewById(Resource.Id.MainContent);

			_handler = new Handler();

			var vto = _contentView.ViewTreeObserver;
			// Menu sizes are known only after the first layout pass, so _bounds stays empty until
			// the listener runs; no earlier touch falls inside the menu area.
			vto.AddOnGlobalLayoutListener(new ContentGlobalLayoutListent(this));

			_rootView = FindViewById<MenuAnimatedFrameLayout>(Resource.Id.lef_outer_dragging_layout);

			_menuLayout = FindViewById<ViewGroup>(Resource.Id.main_menu_layout);
			// Starts at 0.3, the alpha LoopScaleContentAsync uses for the closed state.
			_menuLayout.Alpha = 0.3f;

			_menuBackground = FindViewById<View>(Resource.Id.menuBackground);

			_configuration = ViewConfiguration.Get(this);
			// ScaledMaximumFlingVelocity is in pixels per second, and dividing by 1000 gives
			// per-millisecond units. For example, 8000 px/s becomes 8 px/ms.
			_maxVelocity = _configuration.ScaledMaximumFlingVelocity / 1000f;

			Window.SetBackgroundDrawable(null);

			// Only a fresh start opens the timetable, and OnResume runs OnAppStarted once. A
			// restored activity rebuilds its screen in OnRestoreInstanceState instead.
			if (bundle == null)
			{
				OnAppStarted = () =>
				{
					ViewModel.ShowTimeTable();
					SetMenuLayoutGone();
				};
			}

			SetUpCommentLink();
		}

		private void FragmentManager_BackStackChanged(object sender, EventArgs e)
		{
			Log.Debug("BACK_STACK", string.Format("FragmentManager_BackStackChanged() back stack count = {0}", FragmentManager.BackStackEntryCount));
		}

		private void SetUpCommentLink()
		{
		}

		/// <summary>
		/// Down starts a fresh tracker or clears the existing one, so the velocity covers only the
		/// current gesture. The tracker is released after each Up or Cancel.
		/// </summary>
		private void InitOrResetVelocityTracker()
		{
			if (_velocityTracker == null)
			{
				_velocityTracker = VelocityTracker.Obtain();
			}
			else
			{
				_velocityTracker.Clear();
			}
		}

		private void InitVelocityTrackerIfNotExists()
		{
			if (_velocityTracker == null)
			{
				_velocityTracker = VelocityTracker.Obtain();
			}
		}

		private void RecycleVelocityTracker()
		{
			if (_velocityTracker != null)
			{
				_velocityTracker.Recycle();
				_velocityTracker = null;
			}
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			return _fingerMove || base.OnTouchEvent(e);
		}

		/// <summary>
		/// Drives the menu drag from raw touch events. Move turns the x delta between the previous
		/// in-bounds point and the finger into a new content offset. Up or Cancel measures the
		/// release velocity and hands over to ContinueMenuSliding, or closes the menu after a short
		/// gesture outside the menu area.
		/// </summary>
		public void HandleTouch(MotionEvent e)
		{
			if (!_touchEventsEnabled)
			{
				return;
			}

			var p = new PointF(e.GetX(), e.GetY());

			if (previousP == null)
			{
				previousP = p;
			}

			if (_bounds.Contains(p.X, p.Y))
			{
				_fingerX = p.X;
				_handleSlide = true;
			}

			var pointerId = e.GetPointerId(0);

			switch (e.Action)
			{
			case MotionEventActions.Down:
				InitOrResetVelocityTracker();
				_fingerMove = true;
				_velocityTracker.AddMovement(e);
				break;

			case MotionEventActions.Move:
				if (!_handleSlide)
				{
					_click += e.HistorySize;
					return;
				}

				InitVelocityTrackerIfNotExists();
				_velocityTracker.AddMovement(e);

				// New offset is the current offset plus the finger delta. Example: ScrollX -100,
				// previous x 150 and finger x 170 give 100 - (150 - 170) = 120, moving the content
				// 20 px further right.
				var scale = Math.Abs(_contentView.ScrollX) - (previousP.X - _fingerX);
				// No movement, an offset below zero, or an offset at or beyond the menu width
				// leaves the content where it is.
				if (previousP.X - _fingerX == 0.0f || scale < 0 || scale >= _bounds.Right)
				{
					break;
				}

				SetContentScale(scale);
				break;

			case MotionEventActions.Up:
			case MotionEventActions.Cancel:
				previousP = null;
				InitVelocityTrackerIfNotExists();
				_velocityTracker.AddMovement(e);
				// Units of 1 give pixels per millisecond, capped at _maxVelocity; a positive x
				// velocity means a rightward release.
				_velocityTracker.ComputeCurrentVelocity(1, _maxVelocity);
				_currentXVelocity = _velocityTracker.GetXVelocity(pointerId);
				_fingerMove = false;

				if (_handleSlide)
				{
					ContinueMenuSliding();
				}
				else
				{
					if (_click < 8)
					{
						ShowContent();
					}

					_click = 0;
				}

				_handleSlide = false;
				RecycleVelocityTracker();
				break;
			}

			// Only points inside the menu area become the new reference, so a drag that leaves the
			// area resumes from its last in-bounds point.
			if (_bounds.Contains(p.X, p.Y))
			{
				previousP = p;
			}
		}

		/// <summary>
		/// A rightward release opens the menu and a leftward one closes it. A release with zero
		/// speed is decided by whether the finger is past the middle of the menu width. Touch and
		/// sliding stay off until the chosen animation's callback turns them back on.
		/// </summary>
		void ContinueMenuSliding()
		{
			if (!_slideMenuEnabled)
			{
				return;
			}

			_touchEventsEnabled = false;
			_slideMenuEnabled = false;

			if (_currentXVelocity > 0)
			{
				HideContent();
			}
			else if (_currentXVelocity < 0)
			{
				ShowContent();
			}
			else if (_fingerX > (_bounds.Left + _bounds.Right) / 2.0f)
			{
				HideContent();
			}
			else
			{
				ShowContent();
			}
		}

		public bool IsMenuOpened{
			get{
				return _isMenuOpened;
			}

			set
			{
					_isMenuOpened = value;

			}
		}

		/// <summary>
		/// Opens the menu by animating the content to the menu width. With no caller callback, the
		/// keyboard is hidden and the default callback marks the menu open. It also moves the
		/// gesture region to span from 95% of the menu width to the content's short side, so a 300
		/// px menu gets a left edge of 285.
		/// </summary>
		void HideContent(Action onComplete = null)
		{
			if (onComplete == null)
			{
				KeyboardUtils.HideKeyboadForWindow(Window.DecorView.WindowToken);

				onComplete = () =>
				{
					TouchEventsEnabled = _touchEventRequested;
					_slideMenuEnabled = true;
					IsMenuOpened = true;
					_rootView.GestureHandlingRegion.Left = _bounds.Right - (_bounds.Right / 20.0f);
					_rootView.GestureHandlingRegion.Right = _contentInitialWidth;
					TouchEventsEnabled = true;
				};
			}


			// A release with no speed gets MinVelocity, which then passes the slow check. Speeds
			// from 0.01 up to 1.5 are slow: within BackMarginX of the left edge the open becomes a
			// close, otherwise the speed rises to DefaultVelocity. Speed only steers this choice,
			// since the animation length is fixed.
			if (Math.Abs(_currentXVelocity) < 0.01f)
			{
				_currentXVelocity = MinVelocity;
			}

			if (Math.Abs(_currentXVelocity) < MinVelocity)
			{
				if (_fingerX < _bounds.Left + BackMarginX)
				{
					_currentXVelocity *= -1f;
					ShowContent();
					return;
				}

				_currentXVelocity = DefaultVelocity;
			}

			if (_menuLayout.Visibility == ViewStates.Gone)
			{
				SetMenuLayoutVisible();
			}

			Log.Debug(LTAG, "Set menu layout to state ViewStates.Visible");
			LoopScaleContentAsync(_bounds.Right, onComplete, (int)_bounds.Right);
		}

		/// <summary>
		/// Closes the menu by animating the content back to offset 0. headAction marks the menu
		/// closed, limits gestures to the left-edge strip and hides the menu views, then runs the
		/// caller's onComplete, which sees the menu already gone.
		/// </summary>
		void ShowContent(Action onComplete = null)
		{
			Action headAction = null;
			TouchEventsEnabled = false;
			headAction = () =>
			{
				TouchEventsEnabled = _touchEventRequested;
				_slideMenuEnabled = true;
				IsMenuOpened = false;
				_rootView.GestureHandlingRegion.Left = 0;
				_rootView.GestureHandlingRegion.Right = MainMenuView.MinLeftSlideMargin;
				TouchEventsEnabled = _touchEventRequested;
				_menuLayout.Visibility = ViewStates.Gone;
				_menuBackground.Visibility = ViewStates.Gone;
				Log.Debug(LTAG, "Set menu layout to state ViewStates.Gone");

				if (onComplete != null)
				{
					onComplete();
				}
			};
			// Mirrors HideContent with a threshold of 1: a slow release within BackMarginX of the
			// menu's right edge reopens the menu, otherwise the speed becomes -DefaultVelocity.
			if (Math.Abs(_currentXVelocity) < 0.01f)
			{
				_currentXVelocity = -MinVelocity;
			}

			if (Math.Abs(_currentXVelocity) < 1)
			{
				if (_fingerX < _bounds.Right && _fingerX > _bounds.Right - BackMarginX)
				{
					_currentXVelocity *= -1f;
					HideContent();
					return;
				}

				_currentXVelocity = -DefaultVelocity;
			}

			LoopScaleContentAsync(0.0f, headAction, (int)_bounds.Right);
		}

		/// <summary>
		/// Slides the content from its current ScrollX to stopVal over 300 ms. It fades the menu
		/// over 200 ms to alpha 1.0 for open, or to 0.3 when stopVal is below 0.1. onComplete is
		/// invoked without a null check when the slide ends, so callers must pass an action.
		/// </summary>
		void LoopScaleContentAsync(float stopVal, Action onComplete, int offset = 0)
		{
			float stopAlphaVal = 1.0f;

			if (stopVal < 0.1f)
			{
				stopAlphaVal = 0.3f;
			}

			var _animation = new SlideAnimation(_contentView, stopVal, _contentView.ScrollX, SlideAnimation.AxisType.X);
			_animation.AnimationEnd += (object sender, Animation.AnimationEndEventArgs e) =>
			{
				onComplete.Invoke();
			};

			_animation.Duration = 300L;

			var _animMenu = new AlphaAnimation (_menuLayout.Alpha, stopAlphaVal);

			// The animation does not change the views' Alpha property, so the final value is
			// written when the fade ends. Later fades and the skip check below then start from the
			// right value.
			_animMenu.AnimationEnd += (object sender, Animation.AnimationEndEventArgs e) => {
				_menuLayout.Alpha = stopAlphaVal;
				_menuBackground.Alpha = stopAlphaVal;
			};

			_animMenu.Duration = 200L;

			if (stopVal != _contentView.ScaleX)
			{
				_contentView.StartAnimation (_animation);
			}

			if (_menuLayout.Alpha != stopAlphaVal)
			{
				_menuLayout.StartAnimation (_animMenu);
				_menuBackground.StartAnimation (_animMenu);
			}
		}

		private void SetMenuLayoutGone()
		{
			_menuLayout.Visibility = ViewStates.Gone;
			_menuBackground.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Each menu row fades in 50 ms after the one above it, so the fourth row (index 3) starts
		/// 150 ms after the first.
		/// </summary>
		private void SetMenuLayoutVisible()
		{
			var _listView = this.FindViewById<MvxListView>(Resource.Id.menu_listView);

			for(var i = 0; i < _listView.ChildCount; i++)
			{
				var animation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.menu_item_fadein);
				var view = _listView.GetChildAt (i);
				animation.StartOffset += 50*i;
				view.StartAnimation (animation);
			}

			Thread.Sleep (1);

			_menuLayout.Visibility = ViewStates.Visible;
			_menuBackground.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Applies a drag offset. The menu list appears once the content passes half the menu
		/// width, and the scroll and alpha change are posted to the handler created in OnCreate.
		/// </summary>
		private void SetContentScale(float offsetX)
		{
			if (_menuLayout.Visibility == ViewStates.Gone && offsetX > _bounds.Right / 2.0f)
			{
				SetMenuLayoutVisible();
			}

			if (_menuBackground.Visibility == ViewStates.Gone) {
				_menuBackground.Visibility = ViewStates.Visible;
			}

			_handler.Post(new Action(() => {
				_contentView.ScrollTo((int)-offsetX, 0);

				// Alpha is 0.3 plus offset divided by menu width: 0.3 when closed and 1.0 at 70%
				// of the width. Example: offset 120 on a 300 px menu gives 1.3 - 0.6 = 0.7.
				float newAlpha = 1.3f - ((_bounds.Right - offsetX) / (float) _bounds.Right);

				_menuLayout.Alpha = newAlpha;
				_menuBackground.Alpha = newAlpha;
			}));
		}

		/// <summary>
		/// Does nothing while _menuButton is null. From API 11 it moves the view with SetX; before
		/// that it shifts the view with padding.
		/// </summary>
		private void SetBackButtonPosition(float offsetX)
		{
			View v = _menuButton;
			if (v != null) {
				 _handler.Post(new Action(() => {

					if ((Int32)Build.VERSION.SdkInt >= 11){
						v.SetX(offsetX);
					}else{
						v.SetPadding((int)offsetX, _menuButton.PaddingTop, -(int)offsetX, _menuButton.PaddingBottom);
					}

				}));
			}
		}

		public static void SetStartupNotification(Notification notification)
		{
			_startupNotification = notification;
		}

		public bool TouchEventsEnabled{
			get{
				return _touchEventsEnabled;
			}

			set{
				_touchEventsEnabled = value;
			}
		}

		BaseView FragmentForType(Type viewType)
		{
			var existingFragment = FragmentManager.FindFragmentByTag (viewType.ToString()) as BaseView;
			if (existingFragment != null)
			{
			}

			// A new fragment comes from the factory for each call; Show tags it with the view
			// type's name.
			return _fragmentFactory.CreateFragment(viewType);
		}

		/// <summary>
		/// Presenter entry point for navigation. Returns false and queues the request while the
		/// screen is stopped or a previous swap has not loaded. Otherwise it loads the view model
		/// (a timetable item when MainMenuViewModel.showReport is above zero) and swaps the
		/// fragment if the view type differs. It then updates BackStack and closes an open menu.
		/// </summary>
		public bool Show(MvxViewModelRequest request, bool pop = false)
		{
			
			Log.Debug("BACK_STACK", string.Format("Show() back stack count = {0} type = {1}", BackStack.Count, request.ViewModelType));

			if(_startupNotification != null)
			{
				var notification = _startupNotification;
				_startupNotification = null;
				Mvx.Resolve<IAlertService>().Show(new UIAlert{
					Title = notification.Title,
					Message = notification.Message
				});
			}

			if(!isStarted || !showComplete)
			{
				_showQueue.Enqueue(request);
				_showQueuePops.Enqueue(pop);
				return false;
			}

			if (request == null)
			{
				throw new ArgumentNullException("request is null");
			}

			showComplete = false;

			// AdditionalInfo marks the origin. "segment_item" skips the presentation-animation
			// lookup, and "menu_item" lets the old view fade out and resets the back stack. "POP"
			// is set below for back navigation.
			var requestType = request.RequestedBy == null ? null : request.RequestedBy.AdditionalInfo;
			bool isRequestFromSegmentedControl = requestType != null && requestType.Equals("segment_item") ? true : false;

			IMvxViewModel viewModel = null;
			Type viewType = null;

			var oldFragment = FragmentManager.FindFragmentById (Resource.Id.MainContent);

			IMvxBundle parameters;
			// The new view model receives the title of the view it replaces under "requestFrom";
			// with no current fragment, parameters stay null.
			if (oldFragment != null) {
				parameters = new MvxBundle ();
				parameters.Data ["requestFrom"] = (oldFragment as BaseView).ViewModel.Title;
			} else {
				parameters = null;
			}


			if(MainMenuViewModel.showReport > 0)
			{
				var model = new TimeTableItemViewModel(Mvx.Resolve<ISessionsAccessor>());
				model.Init(MainMenuViewModel.showReport);
				viewType = _finder.GetViewType(model.GetType());
				viewModel = model;
			}
			else
			{
				if (pop)
				{
					request.RequestedBy = request.RequestedBy ?? new MvxRequestedBy();
					request.RequestedBy.AdditionalInfo = "POP";
				}

				viewModel = _loaderService.LoadViewModel(request, parameters);

				viewModel.RequestedBy = request.RequestedBy;
				viewType = _finder.GetViewType(viewModel.GetType());
			}

            // Menu controls stay disabled during the swap so a second menu tap cannot start
            // another Show; each path below enables them again.
            SetRecursiveControlsEnabled(false, _menuLayout);

			// Showing the current fragment's own view type swaps nothing and marks the show
			// complete at once, because no FragmentLoaded will follow.
			if (oldFragment == null || !oldFragment.GetType().Equals(viewType)) {

				var oldBaseView = oldFragment as BaseView;
				// PrepareToFadeOut
				if (oldBaseView != null)
				{
					var baseViewModel = viewModel as BaseViewModel;
					var segmentedViewModel = viewModel as SegmentedViewModel;

					if (segmentedViewModel != null) {

						if (IsRequestFromMenu(requestType))
							oldBaseView.PrepareToFadeOut (segmentedViewModel.SegmentItems);

					} else {
						if (IsRequestFromMenu (requestType))
							oldBaseView.PrepareToFadeOut (baseViewModel == null ? (string)null : baseViewModel.Title);
					}
				}


				Action fakeAction = () =>
				{
					if (IsAutomatedAction(request) && IsUpdateEvent(request))
					{
						SetMenuItemSelect();
					}

					var ft = FragmentManager.BeginTransaction();
					// lastAddedFragment decides Replace or Add: the first fragment is added into
					// MainContent, and later ones replace it.
					lastAddedFragment = oldFragment as BaseView;

                    var frag = FragmentForType(viewType);
					frag.FragmentLoaded += OnFragmentLoaded;
					if (request.PresentationValues != null
						&& request.PresentationValues.ContainsKey("Events.Android.EventsPresenter.AnimationKey") && !isRequestFromSegmentedControl) {
						var animation = (EventsPresenter.AnimationType) Enum.Parse (typeof(EventsPresenter.AnimationType), request.PresentationValues["Events.Android.EventsPresenter.AnimationKey"]);
					}

					frag.ViewModel = (BaseViewModel)viewModel;

					if (lastAddedFragment != null)
					{
						ft.Replace (Resource.Id.MainContent, frag, viewType.ToString());
					}
					else
					{
						ft.Add (Resource.Id.MainContent, frag, viewType.ToString());
					}

					// Menu picks and automated requests start a history holding only this request.
					// Ordinary requests are pushed. Pops push nothing, because Pop already removed
					// the top and this request is the new top.
					if (IsRequestFromMenu(requestType) || IsAutomatedAction(request))
					{
						BackStack = new Stack<MvxViewModelRequest> ();
						BackStack.Push(request);
					}
					else
					{
						if (!pop)
						{
							BackStack.Push(request);
						}
					}

					ft.Commit ();

					// Touch handling follows the new fragment; _touchEventRequested keeps that
					// choice for the menu animation callbacks.
					TouchEventsEnabled = frag.WantTouchEvents;
					_touchEventRequested = frag.WantTouchEvents;


					SetRecursiveControlsEnabled(true, _menuLayout);
				};

				// If the menu is open, the fragment swap is deferred until the close animation
				// ends. When a slide is already in progress, the swap runs at once instead.
				if (_isMenuOpened && _slideMenuEnabled)
				{
					HideMenu(fakeAction);
				}
				else
				{
					fakeAction();
				}
			} else {
				showComplete = true;
				// Mid-slide HideMenu below returns early without its action, so the menu is
				// enabled again here.
				if (!_slideMenuEnabled)
				{
					SetRecursiveControlsEnabled (true, _menuLayout);
				}
			}                             						
			if(_isMenuOpened)
			{
				HideMenu (() => {
					SetRecursiveControlsEnabled (true, _menuLayout);
				});
			}else
			{
				SetRecursiveControlsEnabled (true, _menuLayout);
			}

			return true;
		}

		/// <summary>
		/// The back key goes first to the current fragment's view model, and the activity handles
		/// it only when that declines.
		/// </summary>
		public override bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back) {
				BaseView current = this.FragmentManager.FindFragmentById (Resource.Id.MainContent) as BaseView;
				if (current != null
				    && current.ViewModel != null
				    && current.ViewModel.HandleBackButtonPress ()) {
					return true;
				}
			}

			return base.OnKeyDown (keyCode, e);
		}

		/// <summary>
		/// Makes the schedule entry the only selected menu item, which Show does for automated
		/// data-change requests.
		/// </summary>
		void SetMenuItemSelect()
		{
			foreach(var item in ViewModel.MenuItems)
			{
				var isSelected = item.Component.ViewModelType == typeof(ScheduleViewModel);
				item.IsItemSelected = isSelected;
			}
		}

		bool IsUpdateEvent(MvxViewModelRequest request)
		{
			return request != null 
				&& request.RequestedBy != null 
				&& request.RequestedBy.AdditionalInfo != null 
				&& request.RequestedBy.AdditionalInfo.Equals ("BaseViewModel#DataChanged");
		}

		bool IsAutomatedAction(MvxViewModelRequest request)
		{
			return request != null 
				&& request.RequestedBy != null 
				&& request.RequestedBy.Type == MvxRequestedByType.Other;
		}

		/// <summary>
		/// Completes a swap: detaches from the fragment's event, allows the next Show and replays
		/// one queued request, whose own load then triggers the next.
		/// </summary>
		void OnFragmentLoaded()
		{
			var frag = (this.FragmentManager.FindFragmentById (Resource.Id.MainContent)) as BaseView;

			if (frag != null) {
				frag.FragmentLoaded -= OnFragmentLoaded;
			}

			showComplete = true;

			if(_showQueue.Count > 0)
			{
				Show(_showQueue.Dequeue(), _showQueuePops.Dequeue());
			}
		}
		private BaseView lastAddedFragment;

		Handler _handler;

		Action OnAppStarted;

		private void ClearBackStack()
		{
			FragmentManager.PopBackStackImmediate(null, global::Android.App.PopBackStackFlags.Inclusive);
		}

		bool IsRequestFromMenu(string additional)
		{
			return additional != null && additional.Equals("menu_item");
		}
		private Stack<MvxViewModelRequest> BackStack = new Stack<MvxViewModelRequest>();

		/// <summary>
		/// Drops the current entry and re-shows the one beneath it with pop set, or finishes the
		/// activity when none remain. Stack.Pop throws on an empty stack, so at least one entry is
		/// needed.
		/// </summary>
		public bool Pop(MvxViewModelRequest request)
		{
			BackStack.Pop();
			if (BackStack.Count > 0) {

				var requestPop = BackStack.Peek ();
				Show (requestPop, true);

			} else {
				this.Finish ();
			}
			return true;
		}

		/// <summary>
		/// While the menu is open the back key does not navigate; otherwise it pops one screen.
		/// </summary>
		public override void OnBackPressed()
		{
			if(_isMenuOpened)
			{
				System.GC.Collect();
			}else
			{
				Pop (null);
			}
		}
		/// <summary>
		/// Refused while a slide is running. Otherwise _fingerX 0 and DefaultVelocity send
		/// HideContent or ShowContent straight to their animation, with no slow-release reversal.
		/// </summary>
		public bool ShowMenu(MvxViewModelRequest request)
		{
			if (!_slideMenuEnabled)
			{
				return false;
			}

			_slideMenuEnabled = false;
			_fingerX = 0;
			_currentXVelocity = DefaultVelocity;
			Log.Debug(LTAG, "ShowMenu");
			if (!_isMenuOpened)
			{
				HideContent();
			}
			else
			{
				ShowContent();
			}
			return true;
		}

		protected override void OnPause()
		{
			// Any current chat session is disposed each time the screen pauses.
			var _quickBloxManager = Mvx.Resolve<IQuickBloxManager>();
			if (_quickBloxManager.CurrentSession != null)
				_quickBloxManager.CurrentSession.Dispose();

			base.OnPause();

			// A finishing screen gives up its host now: the screen beneath it starts, and registers,
			// before this one stops.
			if (IsFinishing)
				Mvx.Resolve<ICustomPresenter>().Unregister(this);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			// Stack.ToArray lists the top first, so the saved array runs from newest to oldest.
			if (BackStack.Count > 0)
			{
				outState.PutStringArray("backstack", BackStack.ToArray().Select(b => b.Serialize()).ToArray());
			}
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);

			var savedRequests = savedInstanceState.GetStringArray("backstack");
			if (savedRequests == null)
			{
				return;
			}

			var requests = savedRequests.Select(b => b.DeserializeViewModelRequest());

			if (BackStack == null)
			{
				BackStack = new Stack<MvxViewModelRequest>();
			}

			// Reversing restores the order: the saved array [C, B, A] is pushed as A, B, C,
			// leaving C on top to be shown. Android calls this after OnStart, so isStarted is
			// already true.
			foreach(var request in requests.Reverse())
			{
				BackStack.Push(request);
			}

			Show(BackStack.Peek(), false);
		}

		protected override void OnDestroy()
		{
			((Mvx.Resolve<IAPIDefinitionFlurry>() as IAndroidFlurryAnalytics)).OnStopActivity(this);
			Mvx.Resolve<IAnalyticsService>().TrackApplicationBecomeInactive();

			PushClient.UnRegister(this);
			base.OnDestroy();
			Log.Debug(this.GetType().ToString(), "OnDestroy");

			VKUIHelper.OnDestroy (this);
		}

		protected override void OnActivityResult (int requestCode, global::Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			try
			{
				// Activity results are also passed to VKUIHelper; any exception it throws is
				// logged as a warning.
				VKUIHelper.OnActivityResult (requestCode, (int)resultCode, data);
			}
			catch (Exception e) 
			{
				Log.Warning(LTAG, e.ToString());
			}
		}

		public bool IsAppLoaded { get; set; }

		protected override void OnResume()
		{
			string[] fingerprints = VKUtil.GetCertificateFingerprint(this, this.PackageName);

			Log.Debug(this.GetType().ToString(), "OnResume");
			base.OnResume();

			// OnAppStarted is set only on a fresh create and cleared after its one run, so later
			// resumes do not reopen the timetable.
			if (OnAppStarted != null)
			{
				OnAppStarted();
				OnAppStarted = null;
			}

			VKUIHelper.OnResume(this);
		}

		public override void OnLowMemory()
		{
			base.OnLowMemory();
			System.GC.Collect();
		}

		/// <summary>
		/// Does nothing while a slide runs, and the action is then dropped. Placing the finger at
		/// the right edge with -DefaultVelocity sends ShowContent straight to its animation; the
		/// action runs once the menu is hidden.
		/// </summary>
		void HideMenu(Action action = null)
		{
			if (!_slideMenuEnabled)
			{
				return;
			}

			_slideMenuEnabled = false;
			_fingerX = _bounds.Right;
			_currentXVelocity = -DefaultVelocity;
			Log.Debug(LTAG, "HideMenu");
			ShowContent(action);
		}

		/// <summary>
		/// Enables or disables every descendant of vg depth first; vg itself is left unchanged.
		/// </summary>
		private void SetRecursiveControlsEnabled(bool enable, ViewGroup vg)
		{
			for (int i = 0; i < vg.ChildCount; i++) {
				var child = vg.GetChildAt(i);
				child.Enabled = enable;
				if (child is ViewGroup) {
					SetRecursiveControlsEnabled(enable, (ViewGroup)child);
				}
			}
		}

		protected override void OnViewModelSet()
		{
			IsAppLoaded = false;
			Log.Debug(LTAG, "OnViewModelSet");

			(Mvx.Resolve<IAPIDefinitionFlurry>() as IAndroidFlurryAnalytics).OnStartActivity(this);
			this.SetContentView(Resource.Layout.MainMenuView);
			base.OnViewModelSet();

			RegisterForRemoteNotifications();
		}

		/// <summary>
		/// The device and manifest checks run before registration. Any exception from these steps
		/// is caught, and the screen carries on without push registration.
		/// </summary>
		void RegisterForRemoteNotifications()
		{
			try
			{
				PushClient.CheckDevice(this);
				PushClient.CheckManifest(this);
				PushClient.Register(this, PushHandlerBroadcastReceiver.SENDER_IDS);
			}
			catch (Exception) {
			}
		}

		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			// The hardware menu key toggles the menu and is always consumed.
			if (keyCode == Keycode.Menu)
			{
				if (_isMenuOpened)
				{
					HideMenu();
				}
				else
				{
					ShowMenu (null);
				}

				return true;
			}

			return base.OnKeyUp(keyCode, e);
		}

		/// <summary>
		/// Marks the screen started, requests data and notification updates and registers as the
		/// presenter for MainMenuViewModel. It then binds the scheduled-notification service; the
		/// connection object is created and subscribed once, then reused on later starts.
		/// </summary>
		protected override void OnStart()
		{
			base.OnStart();

			isStarted = true;

			AndroidUpdateService.RequestNotificationsUpdate(this);
			AndroidUpdateService.RequestUpdate(this);

			Mvx.Resolve<ICustomPresenter>().Register(typeof(MainMenuViewModel), this);

			if (_scheduleNotificationConsumerConnection == null)
			{
				_scheduleNotificationConsumerConnection = new IScheduledNotificationsConsumerConnection();
				_scheduleNotificationConsumerConnection.Connected += OnScheduleNotificationConsumerConnectionConnected;
				_scheduleNotificationConsumerConnection.Disconnected += OnScheduleNotificationConsumerConnectionDisconnected;
			}

			var intent = new Intent(this, typeof(ScheduledNotificationsConsumerService));
			BindService(intent, _scheduleNotificationConsumerConnection, Bind.AutoCreate);
			// A started service keeps running after OnStop unbinds from it.
			StartService(intent);
		}

		// Time table notifications
		IScheduledNotificationsConsumerConnection _scheduleNotificationConsumerConnection;
		IScheduledNotificationsConsumer _scheduleNotificationsConsumer;
		bool _isServiceStarted;

		/// <summary>
		/// On a disconnect, the recipient is removed, the consumer is dropped and both handlers are
		/// detached from the connection.
		/// </summary>
		void OnScheduleNotificationConsumerConnectionDisconnected(object sender, EventArgs e)
		{
			_scheduleNotificationsConsumer.RemoveRecipient();
			_scheduleNotificationsConsumer = null;

			_scheduleNotificationConsumerConnection.Connected -= OnScheduleNotificationConsumerConnectionConnected;
			_scheduleNotificationConsumerConnection.Disconnected -= OnScheduleNotificationConsumerConnectionDisconnected;
		}

		void OnScheduleNotificationConsumerConnectionConnected(object sender, ScheduledNotificationsConsumerConnectedEventArgs e)
		{
			_scheduleNotificationsConsumer = e.Consumer;
			// From here on, the consumer's notifications reach the
			// IScheduledNotificationsRecipient methods below.
			_scheduleNotificationsConsumer.SetRecipient(this);
		}

		protected override void OnStop()
		{
			base.OnStop();

			Mvx.Resolve<ICustomPresenter>().Unregister(this);

			isStarted = false;

			// Unbinding happens only if the consumer connected, and the recipient is removed
			// first.
			if (_scheduleNotificationsConsumer != null)
			{
				_scheduleNotificationsConsumer.RemoveRecipient();
				UnbindService(_scheduleNotificationConsumerConnection);
			}
		}

		/// <summary>
		/// One-shot layout listener that sizes the menu from the content view's first layout and
		/// fills _bounds.
		/// </summary>
		class ContentGlobalLayoutListent : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
		{
			readonly MainMenuView _menu;

			public ContentGlobalLayoutListent(MainMenuView m)
			{
				_menu = m;
			}

			public void OnGlobalLayout()
			{
				float width = _menu._contentView.Width;
				float height = _menu._contentView.Height;
				float shortSide = width / height < 1f ? width : height;

				float menuPercent = _menu.ApplicationContext.Resources.GetDimension(Resource.Dimension.menu_width_percent);
				var menuPanel = _menu.FindViewById(Resource.Id.menu_panel);
				// Menu width is the short side times menu_width_percent / 100. For example, a 720
				// × 1280 view with a percent of 80 gets a 576 px menu.
				float menuWidth = shortSide * menuPercent / 100f;

				menuPanel.LayoutParameters.Width = (int)menuWidth;
				_menu._contentInitialWidth = shortSide;
				_menu._bounds.Right = menuWidth;
				_menu._bounds.Left = 0f;
				_menu._bounds.Top = 0f;
				_menu._bounds.Bottom = float.MaxValue;

				float longSide = width > height ? width : height;
				// Screens whose long side is under 600 px hide the menu panel.
				if (longSide < 600f)
				{
					menuPanel.Visibility = ViewStates.Gone;
				}

				var observer = _menu._contentView.ViewTreeObserver;
				_menu.IsAppLoaded = true;

				// Removing itself makes the listener run once; API 16 renamed the removal method.
				if ((int)Build.VERSION.SdkInt < 16)
				{
					observer.RemoveGlobalOnLayoutListener(this);
				}
				else
				{
					observer.RemoveOnGlobalLayoutListener(this);
				}
			}
		}

		sealed class IScheduledNotificationsConsumerConnection : Java.Lang.Object, IServiceConnection
		{
			public event EventHandler<ScheduledNotificationsConsumerConnectedEventArgs> Connected;
			public event EventHandler Disconnected;

			public void OnServiceConnected(ComponentName name, global::Android.OS.IBinder service)
			{
				// The binder is cast to the service's own binder type, and its Consumer is passed
				// on through Connected.
				var serviceBinder = (ScheduledNotificationsConsumerService.ScheduledNotificationsConsumerServiceBinder)service;

				var connected = Connected;
				if (connected != null)
				{
					connected(this, new ScheduledNotificationsConsumerConnectedEventArgs(serviceBinder.Consumer));
				}
			}

			public void OnServiceDisconnected(ComponentName name)
			{
				var disconnected = Disconnected;
				if (disconnected != null)
				{
					disconnected(this, EventArgs.Empty);
				}
			}
		}

		sealed class ScheduledNotificationsConsumerConnectedEventArgs : EventArgs
		{
			public ScheduledNotificationsConsumerConnectedEventArgs(IScheduledNotificationsConsumer consumer)
			{
				Consumer = consumer;
			}

			public IScheduledNotificationsConsumer Consumer { get; private set; }
		}

		void IScheduledNotificationsRecipient.ShowNotification(Notification notification)
		{
			Mvx.Resolve<IAlertService>().Show(new UIAlert{
					Title = notification.Title,
					Message = notification.Message
				});
		}

		void IScheduledNotificationsRecipient.ShowFavoriteNotification(FavoriteNotification notification)
		{

			// Runs only for an event that still exists. The message holds the first speaker's full
			// name (empty when there are no speakers), the title and the start time as HH:mm, and
			// confirming opens the event.
			if(Mvx.Resolve<ISessionsAccessor>().CheckExists(notification.EventId))
			{
				var _event = Mvx.Resolve<ISessionsAccessor>().Find(notification.EventId);
				string text = "{0} \"{1}\" начинается в {2}";
				string name = _event.SpeakersList.Any() ? _event.SpeakersList.First().FirstName + " " + _event.SpeakersList.First().LastName : string.Empty;
				string title = _event.Title;
				string time = _event.StartTime.ToString("HH:mm");

				var text_formatted = string.Format(text, name, title, time);

				var confirmation = new Confirmation {
					Message = text_formatted,
					PositiveButtonText = Strings.Notification_submit_button,
					NegativeButtonText = Strings.Notification_cancel_button,
					SuccessCallback = () => OpenEvent(notification.EventId)
				};

				Mvx.Resolve<IConfirmationService>().ShowConfirmationDialog(confirmation);
			}
		}

		void IScheduledNotificationsRecipient.ShowWhatsOnPage()
		{
			StartWithNotificationConfirmation(OpenWhatsOn);
		}

		void StartWithNotificationConfirmation(Action actionToStart)
		{
			// actionToStart runs only when the user confirms.
			var confirmation = new Confirmation {
				Message = Strings.Notification_some_reports_title,
				PositiveButtonText = Strings.Notification_submit_button,
				NegativeButtonText = Strings.Notification_cancel_button,
				SuccessCallback = actionToStart
			};
			Mvx.Resolve<IConfirmationService>().ShowConfirmationDialog(confirmation);
		}

		private void OpenWhatsOn()
		{
			ScheduleViewModel.ShowHack = ScheduleHack.WhatsOn;
			ViewModel.ShowTimeTable ();
		}

		private void OpenEvent(int eventId)
		{
			IDictionary<string, string> paramDict = new Dictionary<string, string>();
			paramDict.Add("eventId", eventId.ToString());
			// The event id travels as the string parameter "eventId". RequestedBy Other makes Show
			// treat the request as automated, so the back stack restarts with this screen.
			var request = new MvxViewModelRequest<TimeTableItemViewModel>(new MvxBundle(paramDict), null, new MvxRequestedBy(MvxRequestedByType.Other));

			Show(request, false);
		}
	}
}
