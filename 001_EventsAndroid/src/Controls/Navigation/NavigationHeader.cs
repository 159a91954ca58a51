/*
 * Builds a navigation header entirely in code. Initialize removes old children and creates three
 * views: a tinted action icon, a centre view chosen by ActionType (title text, ColoredSpinner or
 * TabView), and an optional text or image view. It hands them to a NavigationLayoutBuilder for the
 * same type. Constructors and Setup set the types and call Initialize, so Setup rebuilds from
 * scratch. Text changes are posted through a Handler created in Initialize. Click commands are
 * wrapped in CommandProxy so commands bound later still apply, and OnDraw adds a thin bottom
 * border.
 */
using System.Collections;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.CrossCore;
using Events.ViewModels;
using Color = Android.Graphics.Color;
using Object = Java.Lang.Object;
using System.Collections.Generic;
using Math = Java.Lang.Math;
using Point = Android.Graphics.Point;
using Handler = Android.OS.Handler;
using System.Windows.Input;
using System.Linq;
using System;

namespace Events.Android.Controls.Navigation
{
	sealed class NavigationHeader : RelativeLayout
	{
		#region Fields
		private readonly IConferenceManager _conferenceManager = Mvx.Resolve<IConferenceManager> ();
		private ImageView _actionIconView;
		private ImageView _conferenceLogoView;
		private View _actionView;
		private View _additionalView;
		private int _actionIconResourceId;
		private ActionType _actionType;

		private int _segmentedItemTemplate;
		private int _segmentedDropDownItemTemplateId;
		private AdditionalType _additionalType;

		/// <summary>
		/// Created in Initialize; the TitleText and AdditionalText setters post through it, so they
		/// need Initialize to have run first.
		/// </summary>
		private Handler _handler;

		/// <summary>
		/// Screen density, read once and then reused by PixelsFromDp.
		/// </summary>
		private float? _dpScale;

		#endregion

		public NavigationHeader (Context context) : base (context)
		{
			// The types are required, so this overload refuses to build a header.
			throw new System.NotSupportedException ("Please specify attributes explicitly.");
		}

		public NavigationHeader (Context context, int actionIconId, ActionType actionType, AdditionalType additionalType)
			: base (context)
		{
			_actionIconResourceId = actionIconId;
			_actionType = actionType;
			_additionalType = additionalType;
			Initialize ();
		}

		public NavigationHeader (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			ParseAttributes (attrs);
			Initialize ();
		}

		public NavigationHeader (Context context, IAttributeSet attrs, int defStyle)
			: base (context, attrs, defStyle)
		{
			ParseAttributes (attrs);
			Initialize ();
		}

		/// <summary>
		/// Wraps an existing Java peer without calling Initialize.
		/// </summary>
		public NavigationHeader (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public string TitleText {
			get { return _titleText; }
			set { 
				_titleText = value; 
				// The handler is created on the thread that ran Initialize, so the update runs
				// there. Only a Title header has a TextView action view.
				_handler.Post (() => {
					if (_actionView != null && _actionView is TextView) {
						(_actionView as TextView).Text = _titleText;
					}
				});
			}
		}

		public ICommand ActionClickCommand { get; set; }

		private string _additionalText;
		private string _titleText;

		public string AdditionalText { 
			get { return _additionalText; }

			set { 
				_additionalText = value;
				// The value is stored even when no view exists yet, and Initialize applies it
				// later. For Image, the value is a drawable resource name resolved through
				// GetIdentifier, which returns 0 for an unknown name.
				if (_additionalType == AdditionalType.Text) {
					if (_additionalView != null) {
						_handler.Post (delegate {
							(_additionalView as TextView).Text = _additionalText;
						});
					}
				} else if (_additionalType == AdditionalType.Image && _additionalView != null) {
					if (value != null) {
						var resId = this.Context.Resources.GetIdentifier (value, "drawable", Context.PackageName);
						_handler.Post (delegate {
							(_additionalView as ImageView).SetImageResource (resId);
						});
					}
				}
			} 
		}

		public ICommand AdditionalClickCommand { get; set; }

		public IEnumerable SegmentedItemsSource {
			get { return _actionView is IItemsContainer ? (_actionView as IItemsContainer).ItemsSource : null; }
			set {
				if (_actionView is IItemsContainer) {
					(_actionView as IItemsContainer).ItemsSource = value;
				}
			}
		}

		/// <summary>
		/// Handlers go to the action view that exists at subscription time; for non-segmented
		/// headers the subscription is silently dropped.
		/// </summary>
		public event EventHandler<ColoredSpinner.SelectedItemChangedEventArgs> SegmentedSelectionChanged {
			add {
				if (_actionView is IItemsContainer) {
					(_actionView as IItemsContainer).SelectedItemChanged += value; 
				}
			}
			remove {
				if (_actionView is IItemsContainer) {
					(_actionView as IItemsContainer).SelectedItemChanged -= value; 
				}
			}
		}

		SegmentItemViewModel _segmentedSelectedItem;

		/// <summary>
		/// Uses an equality search in SegmentedItemsSource, so it needs a segmented header with
		/// items. An item not in the list gives index -1, which is passed to SetSelection.
		/// </summary>
		public SegmentItemViewModel SegmentedSelectedItem {
			get{ return _segmentedSelectedItem; }
			set {
				if (_segmentedSelectedItem != value) {
					_segmentedSelectedItem = value;
					var index = SegmentedItemsSource.Cast<SegmentItemViewModel> ().ToList ().IndexOf (value);
					(_actionView as IItemsContainer).SetSelection (index);
				}
			}
		}

        private Color ConferenceColor
        {
            get { return Color.ParseColor(_conferenceManager.CurrentConferece.ConferenceColor); }
        }

		public void Setup (int actionIconId, ActionType actionType, AdditionalType additionalType = AdditionalType.None)
		{
			_actionIconResourceId = actionIconId;
			_actionType = actionType;
			_additionalType = additionalType;
			Initialize ();
		}

		/// <summary>
		/// Parses the xml attributes.
		/// </summary>
		/// <param name="attrs">Attributes.</param>
		private void ParseAttributes (IAttributeSet attrs)
		{
			// actionType and additionalType default to 0, meaning Title and None. Enum.ToObject
			// does not check the range, so an unknown value fails later with the ArgumentException
			// in CreateActionViewForType.
			var a = Context.Theme.ObtainStyledAttributes (attrs, Resource.Styleable.NavigationHeader, 0, 0);

			try {
				_actionIconResourceId = a.GetResourceId (Resource.Styleable.NavigationHeader_actionIcon, -1);
				_actionType = (ActionType)Enum.ToObject(typeof(ActionType), a.GetInt (Resource.Styleable.NavigationHeader_actionType, 0));
				_additionalType = (AdditionalType)Enum.ToObject(typeof(AdditionalType), a.GetInt (Resource.Styleable.NavigationHeader_additionalType, 0));
			} finally {
				a.Recycle ();
			}

			if (_actionIconResourceId == -1) {
				throw new System.MissingMemberException ("'actionIcon' attribute required");
			}
		}

		/// <summary>
		/// Rounds to the nearest pixel by adding 0.5 and truncating. Example at density 1.5: 16 dp
		/// gives 24.5, which becomes 24; a raw 4.6 would become 5.
		/// </summary>
		private int PixelsFromDp (float dps)
		{
			if (!_dpScale.HasValue) {
				_dpScale = Context.Resources.DisplayMetrics.Density;
			}
			return (int)((dps * _dpScale) + .5f);
		}

		void Initialize ()
		{
			// Clearing children and the old additional view lets Setup run more than once without
			// stacking views.
			RemoveAllViews ();
			_additionalView = null;
			_handler = new Handler ();

			// 2 dp border; its colour is black at alpha 25 of 255, roughly 10% opacity.
			_bottomBorderHeight = PixelsFromDp (2f);
			_bottomBorderPaint = new Paint ();
			_bottomBorderPaint.Color = _bottomBorderColor;
			_bottomBorderPaint.StrokeWidth = _bottomBorderHeight;

			_actionIconView = new ImageView (Context);
			_actionIconView.SetImageResource (_actionIconResourceId);
			// 204 of 255 is 80% opacity.
			_actionIconView.SetAlpha (204);
			_actionIconView.SetScaleType (ImageView.ScaleType.Center);
			var iconLayoutParams = new RelativeLayout.LayoutParams (PixelsFromDp (56f), PixelsFromDp (56f));
			iconLayoutParams.AddRule (LayoutRules.AlignParentLeft);
			iconLayoutParams.AddRule (LayoutRules.CenterVertical);
			var margins = PixelsFromDp (16f);
			iconLayoutParams.SetMargins (margins, margins, margins, margins);
			_actionIconView.LayoutParameters = iconLayoutParams;
				
			// colorize action icon
			_actionIconView.SetColorFilter (ConferenceColor, PorterDuff.Mode.SrcIn);

			_actionView = CreateActionViewForType (_actionType);

			if (_additionalType == AdditionalType.Text) {
				_additionalView = CreateStyledTextView ();
				_additionalView.SetPadding (PixelsFromDp (14), 0, PixelsFromDp (14), 0);
				(_additionalView as TextView).Text = AdditionalText;
			} else if (_additionalType == AdditionalType.Image) {
				_additionalView = new ImageView (Context);
				_additionalView.LayoutParameters = new FrameLayout.LayoutParams (PixelsFromDp (56f), PixelsFromDp (56f));
				(_additionalView as ImageView).SetScaleType (ImageView.ScaleType.Center);
				(_additionalView as ImageView).SetColorFilter (ConferenceColor , PorterDuff.Mode.SrcIn);
				// Applies an AdditionalText set before this rebuild.
				if (AdditionalText != null) {
					var resId = this.Context.Resources.GetIdentifier (AdditionalText, "drawable", Context.PackageName);
					(_additionalView as ImageView).SetImageResource (resId);
				}
			}

			// The lambdas read ActionClickCommand and AdditionalClickCommand each time they are
			// used, so commands assigned after Initialize still take effect.
			var builder = BuilderForType (_actionType)
			   .WithActionIcon (_actionIconView)
			   .WithAction (_actionView)
			   .WithActionClickCommand(new CommandProxy(() => ActionClickCommand))
			   .WithAdditionalAction (_additionalView)
			   .WithAdditionalCommand(new CommandProxy(() => AdditionalClickCommand));

			builder.Build ();
		}


        private Paint _bottomBorderPaint;
        private int _bottomBorderHeight;
        private static Color _bottomBorderColor = Color.Argb(25, 0, 0, 0);

        /// <summary>
        /// The stroke is centred on its line, so drawing at Height minus half the thickness keeps
        /// it inside the view. Example: height 100 and thickness 4 give y 98, and the stroke covers
        /// 96–100.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            var delta = _bottomBorderHeight/2;
            float delta2 = this.Height - delta;
            canvas.DrawLine(0, delta2, Width, delta2, _bottomBorderPaint);
        }
		/// <summary>
		/// Every action view wraps its content and is centred horizontally; an unknown type throws.
		/// </summary>
		private View CreateActionViewForType (ActionType type)
		{
			var layoutParams = new RelativeLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			layoutParams.AddRule (LayoutRules.CenterHorizontal);
			switch (type) {
			case ActionType.Title:
				{
					var tvTitle = CreateStyledTextView ();
					tvTitle.SetTextColor (Color.Black);
					tvTitle.LayoutParameters = layoutParams;
					tvTitle.Text = this.TitleText;
					return tvTitle;
				}
			case ActionType.Segmented:
				{
					var spinnerView = new ColoredSpinner (Context);
					spinnerView.LayoutParameters = layoutParams;
					spinnerView.ItemTemplateId = Resource.Layout.view_classroom_list_title;
					spinnerView.DropDownItemTemplateId = Resource.Layout.view_classroom_list_dropdown_title;
					return spinnerView;
				}
			case ActionType.Tabbed:
				{
					var tabView = TabView.Create (this.Context, ConferenceColor);
					tabView.LayoutParameters = layoutParams;
					return tabView;
				}	

			default:
				throw new System.ArgumentException ("type");
			}
		}

		private NavigationLayoutBuilder BuilderForType (ActionType type)
		{
			switch (type) {
			case ActionType.Title:
				return NavigationLayoutBuilder.CreateStaticTextBuilder (Context, this);
			case ActionType.Segmented:
				return NavigationLayoutBuilder.CreateSegmentedBuilder (Context, this);
			case ActionType.Tabbed:
				return NavigationLayoutBuilder.CreateTabbedBuilder (Context, this);
			default:
				throw new System.ArgumentException ("type");
			}
		}

		private TextView CreateStyledTextView ()
		{
			var tvTitle = new TextView (Context);
			// The font asset is loaded again on every call.
			var typeface = Typeface.CreateFromAsset (Context.Assets, "Fonts/Roboto-Regular.ttf");
			tvTitle.SetTextSize (ComplexUnitType.Sp, 18);
			tvTitle.Gravity = GravityFlags.CenterVertical;
			tvTitle.SetTypeface (typeface, TypefaceStyle.Normal);
			tvTitle.SetTextColor (ConferenceColor);
			return tvTitle;
		}

		/// <summary>
		/// Disposes the icon, logo and action views only when disposing is true; null entries are
		/// skipped.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (!disposing) {
				return;
			}

			foreach (var view in new View[]{ _actionIconView, _conferenceLogoView, _actionView }) {
				if (view != null) {
					view.Dispose ();
				}
			}
		}

		public enum ActionType
		{
			Title,
			Segmented,
			Tabbed
		}

		public enum AdditionalType
		{
			None,
			Text,
			Image
		}

		/// <summary>
		/// Resolves the target command on every use. CanExecute is false while the command is null,
		/// but Execute and CanExecuteChanged need a non-null command when they are called.
		/// </summary>
		private class CommandProxy : ICommand
		{
			private Func<ICommand> _sourceAccessor;
			public CommandProxy (Func<ICommand> commandAccessor)
			{
				_sourceAccessor = commandAccessor;
			}

			private ICommand Source {
				get { return _sourceAccessor.Invoke (); }
			}

			#region ICommand implementation

			bool ICommand.CanExecute (object parameter)
			{				
				return Source != null && Source.CanExecute (parameter);
			}

			event EventHandler ICommand.CanExecuteChanged {
				add { Source.CanExecuteChanged += value; }
				remove { Source.CanExecuteChanged -= value; }
			}

			void ICommand.Execute (object parameter)
			{
				Source.Execute (parameter);
			}

			#endregion
		}
	}
}
