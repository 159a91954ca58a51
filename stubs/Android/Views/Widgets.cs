// Stand-in of Android's basic widgets (ImageView, layouts, scroll views, progress, Toast): headless, they keep what they are given.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class ImageView : View
    {
        public enum ScaleType { Matrix = 0, FitXy = 1, FitStart = 2, FitCenter = 3, FitEnd = 4, Center = 5, CenterCrop = 6, CenterInside = 7 }

        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public int ImageResource { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public ScaleType CurrentScaleType { get; private set; }

        /// <summary>
        /// For any nonzero id the drawable becomes a blank 1x1 bitmap instead of the resource's
        /// image that Android loads; the id itself is kept in ImageResource.
        /// </summary>
        public virtual void SetImageResource(int resId) { ImageResource = resId; Drawable = resId == 0 ? null : new BitmapDrawable(Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888)); }
        public virtual void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public virtual void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public void SetScaleType(ScaleType scaleType) { CurrentScaleType = scaleType; }
        public void SetColorFilter(ColorFilter cf) { ColorFilter = cf; }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter(color, mode); }
        public void SetColorFilter(Color color) { SetColorFilter(color, PorterDuff.Mode.SrcAtop); }
        /// <summary>
        /// Sets the whole view's Alpha, whereas Android's ImageView.SetAlpha(int) changes only the
        /// image's alpha.
        /// </summary>
        public void SetAlpha(int alpha) { Alpha = alpha / 255f; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class FrameLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public GravityFlags Gravity { get; set; }
        }

        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent); }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The weight is dropped here, while Android keeps it on the layout params.
            /// </summary>
            public LayoutParams(int width, int height, float weight) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public GravityFlags Gravity { get; set; }
        }

        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { ReadOrientation(); }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { ReadOrientation(); }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        private void ReadOrientation()
        {
            if (Attributes != null && Attributes.GetAttributeValue(LayoutInflater.AndroidNamespace, "orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
        StartOf = 16,
        EndOf = 17,
        AlignStart = 18,
        AlignEnd = 19,
        AlignParentStart = 20,
        AlignParentEnd = 21,
    }

    public class RelativeLayout : ViewGroup
    {
        public const int True = -1;

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            private readonly int[] _rules = new int[22];

            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public void AddRule(LayoutRules verb) { _rules[(int)verb] = True; }
            public void AddRule(LayoutRules verb, int anchor) { _rules[(int)verb] = anchor; }
        }

        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new LayoutParams(Context, attrs); }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Jumps straight to the position with no animation, unlike Android, which scrolls
        /// smoothly; Fling below does nothing at all.
        /// </summary>
        public void SmoothScrollTo(int x, int y) { ScrollTo(x, y); }
        public virtual void Fling(int velocityY) { }
        /// <summary>
        /// Never intercepts and consumes every touch without moving, so a drag does not scroll as
        /// it does on Android.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev) { return false; }
        public override bool OnTouchEvent(MotionEvent e) { return true; }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SmoothScrollTo(int x, int y) { ScrollTo(x, y); }
        public virtual void Fling(int velocityX) { }
        /// <summary>
        /// As in ScrollView here, touches are never intercepted and are consumed without scrolling.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev) { return false; }
        public override bool OnTouchEvent(MotionEvent e) { return true; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Stored as given, without the clamping to 0..Max that Android applies.
        /// </summary>
        public virtual int Progress { get; set; }
        public virtual int Max { get; set; } = 100;
        public virtual bool Indeterminate { get; set; }
        public Drawable ProgressDrawable { get; set; } = DefaultProgressDrawable();

        private static Drawable DefaultProgressDrawable()
        {
            var layers = new LayerDrawable(new Drawable[] { new ColorDrawable(Color.LightGray), new ClipDrawable(new ColorDrawable(Color.Gray), GravityFlags.Left, ClipDrawableOrientation.Horizontal) });
            layers.SetId(0, Android.Resource.Id.Background);
            layers.SetId(1, Android.Resource.Id.Progress);
            return layers;
        }
    }

    public class SeekBar : ProgressBar
    {
        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; private set; }
            public int Progress { get; private set; }
            public bool FromUser { get; private set; }
        }

        private int _progress;

        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SeekBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public override int Progress
        {
            get { return _progress; }
            set
            {
                // Clamps like Android, but raises ProgressChanged on every set, even when the
                // value is unchanged, and always with fromUser false, whereas Android notifies
                // only on a change.
                _progress = Math.Max(0, Math.Min(Max, value));
                if (ProgressChanged != null)
                    ProgressChanged(this, new ProgressChangedEventArgs(this, _progress, false));
            }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        private static readonly List<string> Shown = new List<string>();

        public Toast(Context context) { }

        public static string TakeShown() { lock (Shown) { var all = string.Join("\n", Shown); Shown.Clear(); return all; } }

        public string Text { get; private set; }
        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public GravityFlags Gravity { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(context) { Text = text, Duration = duration }; }
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) { return MakeText(context, text == null ? null : text.ToString(), duration); }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return MakeText(context, context.Resources.GetString(resId), duration); }

        public void SetText(string text) { Text = text; }
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { Gravity = gravity; }

        /// <summary>
        /// Nothing is displayed: the text goes to a static list that TakeShown drains, or for a
        /// custom view the texts of its TextViews joined by spaces; duration and gravity have no
        /// effect.
        /// </summary>
        public void Show()
        {
            var text = Text;
            if (text == null && View != null)
                text = DescribeText(View);
            lock (Shown)
                Shown.Add(text);
        }

        private static string DescribeText(View view)
        {
            var textView = view as TextView;
            if (textView != null)
                return textView.Text;
            var group = view as ViewGroup;
            if (group == null)
                return null;
            var parts = new List<string>();
            foreach (var child in group.Children)
            {
                var part = DescribeText(child);
                if (!string.IsNullOrEmpty(part))
                    parts.Add(part);
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Does nothing here, unlike Android, which hides the toast; a text already shown stays in
        /// the list.
        /// </summary>
        public void Cancel() { }
    }
}

namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Background = 16908288;
            public const int Progress = 16908301;
        }
    }
}

namespace Android.Views
{
}
