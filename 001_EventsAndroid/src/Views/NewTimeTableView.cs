/*
 * Hosts a schedule grid made of a vertical scroll view, a snapping horizontal scroll of locations
 * and a ScheduleViewNew content view, and keeps the content's viewport in step with scrolling.
 * InflateView finds the three views and hooks their scroll, fling and touch events. SetupContent
 * and then SetupLocations size the grid and the location header row from the view model, and they
 * run again when the view model is set or data reloads. The scroll position is saved to
 * preferences on pause and restored on resume once layout has happened. While resumed, a
 * download-completed observer applies any pending update transaction.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.Graphics;
using Android.App;
using Cirrious.CrossCore;
using Events.Utils;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Events.Services;
using System.Threading.Tasks;
using Android.Content;
using System.Linq;
using Events.Android.Controls;
using Events.PlatformBridge;
using Events.Android.Controls.Adapters;
using Events.ViewModels;
using Android.Graphics.Drawables;
using Real = Android.Graphics.Color;

namespace Events.Android.Views
{
	/// <summary>
	/// The fragment also serves as the inflater for its content view and schedule adapter, which
	/// are both handed this instance.
	/// </summary>
	public class NewTimeTableView : 
		BaseView<NewTimeTableViewModel>, 
		IMvxLayoutInflater,
		IBindingInflater
	{
		#region Constants

		public const string LTAG = "NewTimeTableView";

		#endregion

		private ScrollViewWithScrolledEvent ScrollView = null;
		/// <summary>
		/// Preference keys under which the last horizontal and vertical scroll positions persist
		/// across pauses.
		/// </summary>
		private const string PreferencesKeyX = "Events.Android.Views.NewTimeTableView.preferencesKeyX";
		private const string PreferencesKeyY = "Events.Android.Views.NewTimeTableView.preferencesKeyY";
		/// <summary>
		/// X is an item index when snapping is on and a pixel offset otherwise; Y is the vertical
		/// pixel offset.
		/// </summary>
		private Point _position = new Point();
		private int currentTitleIndex = 0;
		/// <summary>
		/// The previous vertical offset and the time of the last vertical scroll event, used to
		/// estimate scroll velocity in pixels per millisecond.
		/// </summary>
		private int ___oldY = 0;
		private DateTime __oldTime = DateTime.Now;

		public NewTimeTableView()
		{
		}

		/// <summary>
		/// Borrows the activity's inflater, so it works only while the fragment is attached.
		/// </summary>
		public LayoutInflater LayoutInflater
		{
			get
			{
				return Activity.LayoutInflater;
			}
		}

		public bool UseActiveLoad { get; set; }

		public bool CalculateInBackground { get; set; }

		#region Properties

		private ScrollViewWithScrolledEvent VerticalScrollView {
			get;
			set;
		}

		private ScheduleViewNew ContentView {
			get;
			set;
		}

		/// <summary>
		/// Width in pixels of one location column, shared statically and set by SetupLocationWidth.
		/// </summary>
		public static int LocationWidth {
			get;
			set;
		}

		public SnappingHorizontalScrollView HorizontalScroll {
			get;
			set;
		}

		/// <summary>
		/// Vertical scale of the grid: the content height is the model's minutes times this value.
		/// </summary>
		public static float PixelsPerMinute {
			get {
				return DimensionCalculator.Instance.PixelsInMinute;
			}
		}

		#endregion

		/// <summary>
		/// Caps a column at 80% of the screen width and at 314 dp, then stretches the columns to
		/// fill the screen when together they would not cover it. Example: a 1080 px screen where
		/// 314 dp is 942 px gives min(942, 864) = 864. With one location, 864 &lt; 1080, so the
		/// width becomes 1080; with two, 1728 ≥ 1080, so 864 stays. A locationCount of 0 makes the
		/// product 0, and the integer division then throws.
		/// </summary>
		public static void SetupLocationWidth(int locationCount)
		{
			var Width = Application.Context.Resources.DisplayMetrics.WidthPixels;
			var maxlocationWidth = Width * 0.8f;
			var defaultLocationWidth = DimensionCalculator.Instance.PixelsFromDP (314f);

			var locationWidth = (int)Math.Min (defaultLocationWidth, maxlocationWidth);
			if(locationWidth * locationCount < Width)
			{
				locationWidth = Width / locationCount;
			}

			LocationWidth = locationWidth;
		}

		/// <summary>
		/// Returns the stored Point instance itself, so assigning Position.X or Position.Y changes
		/// the saved position.
		/// </summary>
		public Point Position {
			get{ return _position;}
		}

		public override void OnViewStateRestored (Bundle savedInstanceState)
		{
			base.OnViewStateRestored (savedInstanceState);
		}

		#region Lifecycle

		public override void OnResume()
		{
			base.OnResume();
			Log.Debug(LTAG, "OnResume()");

			// The saved offsets are restored only when the content view exists. The one-shot
			// layout observer applies them again after the next layout pass, when the scroll views
			// are measured, and the direct call covers a view that is already laid out.
			if (ContentView != null) {
				var prefs = Mvx.GetSingleton<AbstractPreferencesProvider> ();
				Position.X = (int)prefs.GetPreference (PreferencesKeyX);
				Position.Y = (int)prefs.GetPreference (PreferencesKeyY);
				Log.Debug(LTAG, "OnResume() position = [x={0};y={1}]", Position.X, Position.Y);

				ScrollView.ViewTreeObserver.AddOnGlobalLayoutListener (new Observer(this));
				HorizontalScroll_LayoutChange (this, System.EventArgs.Empty);
			}
			// The observer is added on each resume and removed in OnPause, so updates are applied
			// only while the view is visible. The direct call picks up a download that finished
			// while paused.
			Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.DownloadCompleted, ApplyUpdateIfDownloaded);
			ApplyUpdateIfDownloaded();
		}

		/// <summary>
		/// Applies the current transaction's update between Begin and Commit, then informs the
		/// user; with no transaction or no pending update it only logs.
		/// </summary>
		private void ApplyUpdateIfDownloaded ()
		{
			var transaction = UpdateTransaction.CurrentTransaction;
			var update = transaction != null ? transaction.CurrentUpdate : null;
			Log.Debug (LTAG, "ApplyUpdateIfDownloaded(): transaction: {0}, update: {1}", transaction, update);

			if (transaction != null && update != null) {
				transaction.Begin ();
				transaction.ApplyUpdate (update);
				transaction.Commit ();
				Mvx.Resolve<IAlertService>().ShowMessage(Strings.Update_dialog_message, MessageType.Info);
			}
		}

		/// <summary>
		/// A negative X skips the restore. When snapping is on, X was saved as the active item and
		/// goes to the one-argument ScrollTo; otherwise it is a pixel offset. The vertical scroll
		/// keeps its own X and takes the saved Y.
		/// </summary>
		void HorizontalScroll_LayoutChange (object sender, System.EventArgs e)
		{	
			if (Position.X >= 0 && Activity != null) {
				if (HorizontalScroll.SnappingEnabled) {
					HorizontalScroll.ScrollTo (Position.X);
				}
				else {
					HorizontalScroll.ScrollTo (Position.X, 0);
				}
				ScrollView.ScrollTo (ScrollView.ScrollX, Position.Y);
			}
		}

		public override void OnPause()
		{
			base.OnPause();
			// Stores the active item when snapping and the raw pixel offset otherwise, matching
			// how HorizontalScroll_LayoutChange reads the value back.
			Position.X = HorizontalScroll.SnappingEnabled ? HorizontalScroll.ActiveItem : HorizontalScroll.ScrollX;
			Position.Y = ScrollView.ScrollY;
			Log.Debug(LTAG, string.Format("OnPause() position = [x={0};y={1}]", Position.X, Position.Y));

			var prefs = Mvx.GetSingleton<AbstractPreferencesProvider> ();
			prefs.PutPreferences (
				new Preference (PreferencesKeyX, Position.X),
				new Preference (PreferencesKeyY, Position.Y)
			);
			Mvx.Resolve<NotificationCenter>().RemoveObserver(StandartNotificationsList.DownloadCompleted, ApplyUpdateIfDownloaded);
		}

		#region NewTableViewModel

		public override NewTimeTableViewModel ViewModel {
			get {
				return base.ViewModel;
			} 
			set {
				base.ViewModel = value;
			}
		}
		#endregion
		#endregion

		#region Colors

		private double Hypot (int a, int b)
		{
			return Math.Sqrt (a * a + b * b);
		}

		/// <summary>
		/// Sets the content viewport to a band 1.6 screen widths wide, starting 0.4 screen widths
		/// left of the scroll offset. Example: width 1080 and newx 2000 give Left = 2000 - 432 =
		/// 1568 and Right = 1568 + 1728 = 3296.
		/// </summary>
		private void RecalculateX(int newx)
		{
			if (ContentView != null && ContentView.Viewport != null) {
				int width = Activity.Resources.DisplayMetrics.WidthPixels;
				newx = newx - (int)Math.Round(width * 0.4);
				ContentView.Viewport.Left = newx;
				ContentView.Viewport.Right = newx + (int)(width * 1.6);
				ContentView.Viewport.Top = ContentView.Viewport.Top;
				ContentView.Viewport.Bottom = ContentView.Viewport.Bottom;
				ContentView.Update ();
			}
		}

		/// <summary>
		/// Sets a vertical band two screen heights tall, starting half a screen above the offset.
		/// Example: height 1920 and newy 3000 give Top = 3000 - 960 = 2040 and Bottom = 2040 + 3840
		/// = 5880.
		/// </summary>
		private void RecalculateY(int newy)
		{
			if (ContentView != null && ContentView.Viewport != null) {
				int height = Activity.Resources.DisplayMetrics.HeightPixels;
				newy = newy - (int)Math.Round(height * 0.5);
				ContentView.Viewport.Top = newy;
				ContentView.Viewport.Bottom = newy + height * 2;
				ContentView.Viewport.Left = ContentView.Viewport.Left;
				ContentView.Viewport.Right = ContentView.Viewport.Right;
				ContentView.Update ();
			}
		}
		#endregion

		/// <summary>
		/// Inflates with MvvmCross bindings and no parent view.
		/// </summary>
		public View Inflate (
			int id)
		{
			return this.BindingInflate (id, null);
		}

		/// <summary>
		/// Each call creates a new stack registration that wraps a fresh binding context for this
		/// fragment and its activity.
		/// </summary>
		public Cirrious.MvvmCross.Binding.BindingContext.MvxBindingContextStackRegistration<IMvxAndroidBindingContext> BindingContext()
		{
			return new Cirrious.MvvmCross.Binding.BindingContext.MvxBindingContextStackRegistration<IMvxAndroidBindingContext> (
				new MvxAndroidBindingContext (this.Activity, this) 
			);
		}

		#region Setup views

		private void MakeActive(int i)
		{
			for (int index = 0; index < LocationViews.Length-1; index++) {
				LocationViews [index].SetBackgroundColor (index == i ? Real.LightSkyBlue : Real.White);
			}
		}

		/// <summary>
		/// Rebuilds the header row with one bound text view per location, each as wide as a
		/// horizontal scroll item and 28 dp tall, stored in LocationViews at the location's
		/// Position. It must run after SetupContent, which sets the item width and margin used
		/// here. A Position outside 0..LocationCount-1 makes the store throw.
		/// </summary>
		void SetupLocations (View v, NewTimeTableViewModel model)
		{
			LocationViews = new TextView[model.LocationCount];
			SetupLocationWidth (model.LocationCount);
			var layout = v.FindViewById<LinearLayout> (Resource.Id.linearLayout1);
			layout.RemoveAllViews ();

			foreach (var location in model.Locations) {
				var v1 = this.BindingInflate (Resource.Layout.Partial_LocationViewNew_Item, null) as TypefacedTextView;
				v1.Text = location.Title;
				v1.LayoutParameters = new LinearLayout.LayoutParams (
					HorizontalScroll.ItemWidth, 
					(int)DimensionCalculator.Instance.PixelsFromDP (28));
				layout.AddView (v1);
				LocationViews [location.Position] = v1;
			}

			// добавил недостающую локацию
			var endLocationView = this.BindingInflate (Resource.Layout.Partial_LocationViewNew_Item, null) as TypefacedTextView;
			// The trailing blank header fills what remains of the screen after one item and the
			// margin. Example: a 1080 px screen, an 864 px item and a 108 px margin leave 108 px.
			var ScreenWidth = this.Activity.Resources.DisplayMetrics.WidthPixels;
			var EndItemWidth = ScreenWidth - HorizontalScroll.ItemWidth - HorizontalScroll.Margin;
			endLocationView.LayoutParameters = new LinearLayout.LayoutParams (
				EndItemWidth, 
				(int)DimensionCalculator.Instance.PixelsFromDP (28));
			layout.AddView (endLocationView);
		}
		#endregion

		public override void OnDetach()
		{
			base.OnDetach();
		}

		/// <summary>
		/// Detaches the event handlers and clears the content view's references to the activity and
		/// this fragment before disposing it. It then schedules a garbage collection 500 ms later
		/// as a task continuation.
		/// </summary>
		public override void OnDestroy()
		{
			Log.Debug(Class.Name, "OnDestroy called");
			ScrollView.Scrolled -= OnScrollViewScrolled;
			HorizontalScroll.Scrolled -= OnHorizontalScrolled;
			ScrollView.FlingEvent -= OnFling;
			if (ScrollView != null) {
				ScrollView.Touched -= OnTouched;
			}
			if (HorizontalScroll != null) {
				HorizontalScroll.Touched -= OnTouched;
			}
			if (ContentView != null) {
				ContentView.Activity = null;
				ContentView.Infalter = null;
				if (ContentView.Adapter != null) {
					ContentView.Adapter.Infalter = null;
				}
				ContentView.Dispose ();
				ContentView = null;
			}
			HorizontalScroll = null;
			base.OnDestroy();
			System.Threading.Tasks.Task.Delay (500).ContinueWith (t => System.GC.Collect ()).ConfigureAwait (false);;
		}
		/// <summary>
		/// Both scroll views report touches to the same handler, which copies the touch state onto
		/// the content view.
		/// </summary>
		private void SetupCallbacks( View view)
		{
			ScrollView.Scrolled += OnScrollViewScrolled;
			HorizontalScroll.Scrolled += OnHorizontalScrolled;
			ScrollView.FlingEvent += OnFling;
			ScrollView.Touched += OnTouched;
			HorizontalScroll.Touched += OnTouched;
		}

		/// <summary>
		/// One-shot layout listener: after the next global layout it applies the saved scroll
		/// position again, then unregisters itself, using the older method name on devices below
		/// API 16.
		/// </summary>
		class Observer : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener{
			 
			NewTimeTableView view;
			public Observer(NewTimeTableView model) {
				view = model;
			}
			public void OnGlobalLayout ()
			{
				view.HorizontalScroll_LayoutChange (this, System.EventArgs.Empty);
				if ((int)Build.VERSION.SdkInt < 16) {
					view.ScrollView.ViewTreeObserver.RemoveGlobalOnLayoutListener (this);
				} else {
					view.ScrollView.ViewTreeObserver.RemoveOnGlobalLayoutListener (this);
				}
			}
		}

		#region Callbacks

		/// <summary>
		/// Velocity is pixels per millisecond since the previous event, and a value below 3 clears
		/// the fling flag that OnFling sets. Example: 90 px in 40 ms gives 2.25, which clears it.
		/// Two events in the same millisecond divide by zero and give infinity, or NaN for zero
		/// distance, and both leave the flag unchanged.
		/// </summary>
		void OnScrollViewScrolled(object sender, ScrollChangedEventArgs args)
		{
			var origin = args.CurrentOrigin;
			int y = origin.Vertical;
			DateTime currentTime = DateTime.Now;
			double velocity = Math.Abs(y - ___oldY) / (currentTime.Subtract(__oldTime).TotalMilliseconds);
			RecalculateY(y);
			___oldY = y;
			__oldTime = currentTime;
			if (velocity < 3 && ContentView != null) {
				ContentView.IsFlingActive = false;
			}
		}

		/// <summary>
		/// Over the first item the day headers lead the scroll by a growing share of a tenth of the
		/// screen, and after that by the whole tenth. Example: screen 1080 and item 864 give widthL
		/// 108 and widthRest 0.125. Then x = 400 (below 756) gives 450, and x = 1000 gives 1108.
		/// </summary>
		void OnHorizontalScrolled(object sender, ScrollChangedEventArgs args)
		{
			var origin = args.CurrentOrigin;
			int x = origin.Horizontal;
			RecalculateX (x);


			var width = Activity.Resources.DisplayMetrics.WidthPixels;
			var widthL = width * 0.1f;
			var widthRest = widthL / HorizontalScroll.ItemWidth;

			if(x < HorizontalScroll.ItemWidth - widthL)
			{
				ContentView.UpdateDayHeadersPosition(x + (int)(x * widthRest));
			}
			else
			{
				var scrolledPart = x + widthL;
				ContentView.UpdateDayHeadersPosition(scrolledPart);
			}
		}

		void OnFling(object sender, ScrollViewWithScrolledEvent.FlingEventArgs args)
		{
			if (ContentView != null) {
				ContentView.IsFlingActive = true;
			}
		}

		void OnLocationWrapperSnapped(object sender, SnappingHorizontalScrollView.SnappedEventArgs args)
		{
			HorizontalScroll.SmoothScrollTo (args.ActiveIndex, 0f);
		}

		void OnTouched(object sender, ScrollViewWithScrolledEvent.TouchEventArgs args)
		{
			ContentView.IsTouched = args.IsTouched;
		}
		#endregion

		/// <summary>
		/// The content is as wide as all columns but the last plus one margin, and as tall as
		/// minutes times pixels per minute. Example: three 864 px columns on a 1080 px screen give
		/// margin 108 and width 2 × 864 + 108 = 1836. Snapping turns on only when a column is wider
		/// than 70% of the screen (864 &gt; 756 here). The first viewport is the visible screen at
		/// the current scroll offsets.
		/// </summary>
		void SetupContent (NewTimeTableViewModel myModel) {
			SetupLocationWidth(myModel.LocationCount);
			var width = LocationWidth;
			var margin = (Activity.Resources.DisplayMetrics.WidthPixels - LocationWidth) / 2;
			var contentViewWidth = (myModel.LocationCount - 1) * width + margin;
			var height = (int)(myModel.Minutes * PixelsPerMinute);
			var maxHeight = Activity.Resources.DisplayMetrics.HeightPixels;
			var maxWidth = Activity.Resources.DisplayMetrics.WidthPixels;
			var x = HorizontalScroll.ScrollX;
			var y = ScrollView.ScrollY;
			var rect = new Rect (x, y, maxWidth + x, maxHeight + y);

			HorizontalScroll.SnappingEnabled = width > Activity.Resources.DisplayMetrics.WidthPixels * 0.7; 

			HorizontalScroll.MaxItem = myModel.Locations.Count;
			HorizontalScroll.Margin = margin;
			HorizontalScroll.ItemWidth = width;


			ContentView.LayoutParameters = new FrameLayout.LayoutParams (contentViewWidth, height);
			ContentView.Activity = Activity;
			ContentView.Infalter = this;
			ContentView.Headers = myModel.DayBreaks;
			ContentView.Adapter = new ScheduleAdapter (myModel.Events, this, myModel.LocationCount, width, myModel.Tracks);
			ContentView.Viewport = rect;
		}

		/// <summary>
		/// Rebuilds only when the view already exists; before inflation, InflateView does this
		/// setup itself.
		/// </summary>
		protected override void OnViewModelSet ()
		{
			if (View != null) {
				SetupContent (ViewModel);
				SetupLocations (View, ViewModel);
			}
		}

		protected override View InflateView ()
		{
			var result = this.BindingInflate (Resource.Layout.View_NewTimeTable, null);
			ScrollView = result.FindViewById (Resource.Id.scrollView) as ScrollViewWithScrolledEvent;
			HorizontalScroll = result.FindViewById (Resource.Id.horizontalScroll1) as SnappingHorizontalScrollView;
			ContentView = result.FindViewById (Resource.Id.relativeLayout1) as ScheduleViewNew;

			var model = ViewModel;
			// Callbacks are wired before the early return, so events are hooked even when setup
			// waits for OnViewModelSet or OnDataReloaded.
			SetupCallbacks (result);

			if (model == null || model.Locations.Count < 1) {
				return result;
			}

			SetupContent (ViewModel);
			SetupLocations (result, model);


			return result;
		}

		protected override void OnDataReloaded ()
		{
			base.OnDataReloaded ();
			// The schedule is resolved and touched on a pool thread, and the rebuild is posted to
			// the view's thread because it creates views.
			Task.Run (() => {
				var model = Mvx.Resolve<IScheduleCalculatorService>().Schedule;
				model.ToString (); // just lazily create events
				this.View.Post (() => {
					SetupContent (ViewModel);
					SetupLocations (View, ViewModel);
				});
			}).ConfigureAwait (false);
		}

		/// <summary>
		/// Header views indexed by location Position and filled by SetupLocations; the trailing
		/// blank header is not stored here.
		/// </summary>
		public TextView[] LocationViews;
	}
}
