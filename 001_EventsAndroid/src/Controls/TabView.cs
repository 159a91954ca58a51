/*
 * A horizontal LinearLayout that shows one tab per SegmentItemViewModel: an icon tab when IconName
 * has text, otherwise an upper-case text tab. Setting ItemsSource replaces the item list under a
 * lock and calls NotifyDataChanged, which rebuilds every child and selects the first one. Each
 * child's Tag holds an ItemViewState that SetHighlighted reads to skip unchanged tabs and to
 * choose between swapping the image and recolouring the text. A tap selects the tapped child and
 * raises SelectedItemChanged with its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Events.Android.Controls.Navigation;
using Events.ViewModels;

namespace Events.Android.Controls
{
	internal class TabView 
		: LinearLayout, IItemsContainer
	{
		private const string LTAG = "TabView";

		/// <summary>
		/// Pixel sizes computed once per process from the application context; at density 3.0 the
		/// 56 dp tab height is 168 px.
		/// </summary>
		private static class TabDimensions
		{
			public static readonly int ItemHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 56, global::Android.App.Application.Context.Resources.DisplayMetrics);
			public static readonly int ImageWidth = (int) global::Android.App.Application.Context.Resources.GetDimension(Resource.Dimension.segment_segment_image_width);
			public static readonly int TextWidth = (int)global::Android.App.Application.Context.Resources.GetDimension(Resource.Dimension.segment_segment_text_width);
			public static readonly int TextPadding = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 6, global::Android.App.Application.Context.Resources.DisplayMetrics);
			public static readonly int HighlightLineBottomOffset = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, global::Android.App.Application.Context.Resources.DisplayMetrics);
		}

		/// <summary>
		/// Derives from Java.Lang.Object so an instance can be stored in View.Tag.
		/// </summary>
		private class ItemViewState : Java.Lang.Object
		{
			public bool Highlighted { get; set; }
			public bool IsImage { get; set; }

			public string ImageName { get; set; }
		}

		/// <summary>
		/// Built once per TabView from that instance's conference colour.
		/// </summary>
		private Drawable _highlightedBackground;

		private readonly Color _conferenceColor;

		private readonly Dictionary<string, ImageView> _iconsCache = new Dictionary<string, ImageView>();

		private readonly List<SegmentItemViewModel> _source =  new List<SegmentItemViewModel>();

		private int _selectedPosition;

		private TabView(Context context, Color conferenceColor) : base(context)
		{
			_conferenceColor = conferenceColor;
		}

		public event EventHandler<ColoredSpinner.SelectedItemChangedEventArgs> SelectedItemChanged;

        public static TabView Create(Context context, Color conferenceColor)
		{
			var view = new TabView(context, conferenceColor)
			{
				Orientation = Orientation.Horizontal
			};
			view.SetGravity(GravityFlags.CenterVertical);

		    return view;
		}

        /// <summary>
        /// Returns 0 when no drawable with that name exists in the package.
        /// </summary>
        private int GetResourceByName(string name)
        {
            return Context.Resources.GetIdentifier(name, "drawable", Context.PackageName);
        }

		/// <summary>
		/// The getter hands out a snapshot array, so callers enumerate it without holding the lock.
		/// The setter ignores null and keeps the current items. An element that is not a
		/// SegmentItemViewModel throws during AddRange, after Clear has already run.
		/// </summary>
		System.Collections.IEnumerable IItemsContainer.ItemsSource
		{
			get
			{
				System.Collections.IEnumerable items = null;
				lock (_source)
				{
					items = _source.ToArray();
				}

				return items;
			}

			set
			{
				if (value != null)
				{
					lock (_source)
					{
						_source.Clear();
						_source.AddRange(value.Cast<SegmentItemViewModel>());
					}

					NotifyDataChanged();
				}
			}
		}

		/// <summary>
		/// Throws when position is outside 0 to ChildCount - 1; for example, position 5 with 3
		/// children gives "arg: position=5; range: [0; 3])". The position is stored before this
		/// check runs.
		/// </summary>
		public void SelectView(int position)
		{
			_selectedPosition = position;

			if (position < 0
			    || position >= ChildCount)
			{
				throw new ArgumentOutOfRangeException(
					string.Format("arg: position={2}; range: [{0}; {1}])", 0, ChildCount, position));
			}

			for (int i = 0; i < ChildCount; ++i)
			{
				var child = GetChildAt(i);
				SetHighlighted(child, i == position);
			}
		}

		/// <summary>
		/// Returns early when the stored state already equals the requested one. Otherwise it sets
		/// or clears the background. An icon tab switches between its image and the name with
		/// "_pressed" appended, so "home" becomes "home_pressed". A text tab switches between black
		/// and white text.
		/// </summary>
		private void SetHighlighted(View view, bool highlighted)
		{
			var state = view.Tag as ItemViewState;
			if ((state.Highlighted && highlighted != false)
				|| (!state.Highlighted && !highlighted))
			{
				return;
			}

			view.SetBackgroundDrawable(!highlighted ? null : GetHighlightedBackground());

			state.Highlighted = highlighted;

			var child = (view as ViewGroup).GetChildAt(0);
			if (state.IsImage)
			{
				int name = GetResourceByName(!highlighted ? state.ImageName : state.ImageName + "_pressed");
				var imageView = child as ImageView;
			    imageView.SetImageResource(name);
			}
			else
			{
				var textView = (child as TextView);
			    textView.SetTextColor(!highlighted ? Color.Black : Color.White);
			}

			view.Tag = state;
		}

		/// <summary>
		/// Built lazily and shared by all tabs of this view. The bottom layer is solid conference
		/// colour. White covers everything except a 4 dp bottom strip, and the top layer tints that
		/// white area with the same colour at alpha 153, about 60 percent. The result is a tinted
		/// tab with a solid coloured line along its bottom.
		/// </summary>
		private Drawable GetHighlightedBackground()
		{
			if (_highlightedBackground == null)
			{
				var circle = new GradientDrawable();
				circle.SetShape(ShapeType.Rectangle);
				circle.SetColor(_conferenceColor.ToArgb());

				var highlightColor = _conferenceColor;
				// Color is a struct, so changing the alpha on this copy leaves _conferenceColor
				// unchanged.
				highlightColor.A = 153;

				var line = new GradientDrawable();
				line.SetColor(highlightColor.ToArgb());
				line.SetBounds(0, 0, 0, 15);

				var white = new ColorDrawable(Color.White);

				var layerDrawable = new LayerDrawable(new Drawable[] { circle, white, line });
				layerDrawable.SetLayerInset(1, 0, 0, 0, TabDimensions.HighlightLineBottomOffset);
				layerDrawable.SetLayerInset(2, 0, 0, 0, TabDimensions.HighlightLineBottomOffset);

				_highlightedBackground = layerDrawable;
			}

			return _highlightedBackground;
		}


		/// <summary>
		/// Takes a snapshot under the lock and creates the views outside it. Selecting the first
		/// tab here does not raise SelectedItemChanged.
		/// </summary>
		public void NotifyDataChanged()
		{
			Log.Debug(LTAG, "Data changed");
			RemoveAllViews();

			SegmentItemViewModel[] items = null;
			lock (_source)
			{
				items = _source.ToArray();
			}

			var views = items.Select(CreateTabView);
			foreach (var view in views)
			{
				AddView(view);
			}

			if (ChildCount > 0)
			{
				SelectView(0);
			}

			Invalidate();
		}

		/// <summary>
		/// Icon and text tabs share the height but use different fixed widths. An IconName that is
		/// empty or whitespace produces a text tab.
		/// </summary>
		private View CreateTabView(  SegmentItemViewModel model)
		{
			var view = new RelativeLayout(Context);
			var state = new ItemViewState
			{
				Highlighted = false,
				ImageName = model.IconName,
			};

			if (!String.IsNullOrWhiteSpace(model.IconName))
			{
				view.LayoutParameters = new LinearLayout.LayoutParams(TabDimensions.ImageWidth, TabDimensions.ItemHeight);

				var imageView = new ImageView(Context);
				imageView.LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);

                int name = GetResourceByName(model.IconName);
				imageView.SetImageResource(name);
			    imageView.SetScaleType(ImageView.ScaleType.Center);

				view.AddView(imageView);

				state.IsImage = true;
			}
			else
			{
				view.LayoutParameters = new LinearLayout.LayoutParams(TabDimensions.TextWidth, TabDimensions.ItemHeight);

				var textView = new TypefacedTextView(Context);
			    textView.SetDefaultFont();

				textView.SetTextSize(ComplexUnitType.Sp, 14);
				textView.SetLines(1);
				textView.Ellipsize = TextUtils.TruncateAt.End;
				textView.SetPadding(TabDimensions.TextPadding, 0, TabDimensions.TextPadding, 0);

				var layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
				layoutParams.AddRule(LayoutRules.CenterInParent);
				textView.LayoutParameters = layoutParams;

				textView.SetText(model.Title.ToUpperInvariant(), TextView.BufferType.Normal);
                textView.SetTextColor(Color.Black);

				view.AddView(textView);
			}

			view.Tag = state;
			view.Click += OnItemClick;
			return view;
		}

		/// <summary>
		/// Finds the sender's index by comparing it with each child. The event fires even when the
		/// tapped tab was already selected.
		/// </summary>
		private void OnItemClick(object sender, EventArgs e)
		{
			var view = (View) sender;
			int children = 0;
			for (int i = 0; i < ChildCount; ++i)
			{
				if (GetChildAt(i).Equals(sender))
				{
					children = i;
					break;
				}
			}

			SelectView(children);
		
			// raise event;
			var eh = SelectedItemChanged;
			if (eh != null)
			{
				eh(this, new ColoredSpinner.SelectedItemChangedEventArgs(_selectedPosition));
			}
		}

		/// <summary>
		/// Returns the child view at the selected index, not the view model; with no children,
		/// GetChildAt yields null.
		/// </summary>
		Java.Lang.Object IItemsContainer.SelectedItem
		{
			get
			{
				return GetChildAt(_selectedPosition);
			}
		}

		/// <summary>
		/// Does nothing when the position already equals the stored one, and never raises
		/// SelectedItemChanged.
		/// </summary>
		void IItemsContainer.SetSelection(int position)
		{
			if (_selectedPosition != position)
			{
				SelectView(position);
			}
		}
	}
}
