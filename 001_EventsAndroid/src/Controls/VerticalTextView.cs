using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Events.Android.Controls
{
    /// <summary>
    /// VerticalTextView that rotates on the X
    /// </summary>
    public class VerticalTextView : TypefacedTextView
    {
        /// <summary>
        /// Whether this is text is drawn top-down. The default is <code>false</code>, which draws
        /// the text bottom-up.
        /// </summary>
        private bool _topDown;

        private Layout _layout;

        /// <summary>
        /// Create a new TextView with a vertical orientation
        /// </summary>
        /// <param name="context"></param>
        public VerticalTextView (Context context) : base (context)
        {
            Init (context);
        }

        /// <summary>
        /// Create a VerticalTextView
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs">XML attributes</param>
        public VerticalTextView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Init (context, attrs);
        }

        /// <summary>
        /// Create a VerticalTextView
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs">XML attributes</param>
        /// <param name="defStyle">Default style</param>
        public VerticalTextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            Init (context, attrs);
        }

        /// <summary>
        /// Do common initialization
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attr">XML attributes</param>
        private void Init (Context context, IAttributeSet attr = null)
        {
            // Bottom gravity is turned into top gravity with top-down drawing, so bottom-aligned
            // text reads top to bottom after rotation.
            if (global::Android.Views.Gravity.IsVertical (Gravity)
                && ((int)Gravity & (int)GravityFlags.VerticalGravityMask) == (int)GravityFlags.Bottom) {
                Gravity = (Gravity & GravityFlags.HorizontalGravityMask) | GravityFlags.Top;
                _topDown = true;
            }
        }


        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            // Width and height specs are swapped and the measured size swapped back, because the
            // text is laid out horizontally and then rotated 90 degrees.
            base.OnMeasure (heightMeasureSpec, widthMeasureSpec);
            SetMeasuredDimension (MeasuredHeight, MeasuredWidth);
        }

        private void RestorePaintState ()
        {
            // The text colour and drawable state are copied onto the paint before every draw.
            Paint.Color = new Color (CurrentTextColor);
            Paint.DrawableState = GetDrawableState ();
        }

        private void PrepareCanvas (Canvas canvas)
        {
            //bottom to top
            canvas.Translate (_topDown ? Width : 0, _topDown ? 0 : Height);
            // Top-down moves the origin to the top right and rotates +90; bottom-up moves it to
            // the bottom left and rotates -90.
            canvas.Rotate (_topDown ? 90 : -90);
            //Left padding
            canvas.Translate (CompoundPaddingLeft, 0f);
        }

        struct DrawOffset
        {
            public float Dx;
            public float Dy;
        }

        /// <summary>
        /// Works in rotated coordinates: the x position along the text runs over the view height
        /// and the baseline is one text size in.
        /// </summary>
        private VerticalTextView.DrawOffset CalculateOffset ()
        {
            float dy = Paint.MeasureText (Text);
            float dx = Paint.TextSize;

            // E.g. height 300 and text width 120 leaves 180 of free space, minus the margin and
            // padding below.
            dy = Height - dy; // Default gravity position is bottom-left (StartBottom)

            var paramms = LayoutParameters as ViewGroup.MarginLayoutParams;
            // The top margin, treated as a dp value, is subtracted from the free space.
            int leftMargin = paramms == null ? 0 : paramms.TopMargin;
            float leftMarginFloat = TypedValue.ApplyDimension (ComplexUnitType.Dip, leftMargin,
                Resources.DisplayMetrics);
            dy -= leftMarginFloat;
            dy -= PaddingTop;
            return new VerticalTextView.DrawOffset {
                Dx = dy,
                Dy = dx
            };
        }

        protected override void OnDraw (Canvas canvas)
        {
            if (!string.IsNullOrWhiteSpace (Text)) {
                RestorePaintState ();
                var offset = CalculateOffset ();
                // Text that does not fit is not drawn at all rather than being clipped.
                if (offset.Dx > 0f) // Negatives mean there isn't enough space to draw.
                    using (Android.Utils.CanvasTransaction.Begin (canvas)) {
                        PrepareCanvas (canvas);
                        canvas.DrawText (Text, offset.Dx, offset.Dy, Paint);
                    }
            }
        }
    }
}
