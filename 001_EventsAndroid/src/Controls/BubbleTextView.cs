/*
 * Draws text with a dashed gray rounded-rectangle outline around it. The paint, margin and corner
 * radius are static: the first instance builds them once under a lock with a volatile flag, and
 * every later instance shares them. Each draw renders the text first and then strokes the outline
 * on top.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Events.Android.Controls
{
    public sealed class BubbleTextView : TypefacedTextView
    {
        #region Constructor
        public BubbleTextView(Context context) : base(context)
        {
            Init();
        }
        public BubbleTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public BubbleTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        private void Init()
        {
            if (_isInitialized)
                return;

            // The flag is checked again inside the lock so that two instances created at once
            // cannot both build the shared paint.
            lock (InitContext)
            {
                if (_isInitialized)
                    return;
                _bubblePaint = new Paint();
                _bubblePaint.Color = Color.Gray;
                _bubblePaint.StrokeWidth = 2;
                _bubblePaint.SetStyle(Paint.Style.Stroke);
                // Dashes and gaps are 10 units each, with the pattern offset by 5.
                _bubblePaint.SetPathEffect(new DashPathEffect(new [] { StrokeLineLength, StrokeLineLength }, StrokeInterval));
                // The dimensions come from the resources of whichever instance runs first.
                _bubbleMargin = Context.Resources.GetDimension(Resource.Dimension.bubble_margin);
                _cornerRadius = Context.Resources.GetDimension(Resource.Dimension.bubble_corner_radius);
                _isInitialized = true;
            }
        }
        #endregion

        private const string Tag = "BubbleTextView";
        private static readonly object InitContext = new object();
        private const float StrokeInterval = 5f;
        private const float StrokeLineLength = 10f;
        private static Paint _bubblePaint;
        private static float _bubbleMargin;
        private static float _cornerRadius;
        private static volatile bool _isInitialized;

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            DrawBubble(canvas);
        }

        private void DrawBubble(Canvas canvas)
        {
            // The outline is inset by the margin on three sides and by margin plus corner radius
            // on the right. For example, width 200, margin 4 and radius 8 give left 4 and right
            // 188.
            var bubbleRect = new RectF(_bubbleMargin, _bubbleMargin,
                Width - _bubbleMargin - _cornerRadius, Height - _bubbleMargin);
            var bubble = new Path();

            // Traces the outline clockwise from the top edge, replacing each corner with a
            // quadratic curve whose control point is the rectangle's corner.
            bubble.MoveTo(bubbleRect.Left + _cornerRadius, bubbleRect.Top);
            bubble.LineTo(bubbleRect.Right - _cornerRadius, bubbleRect.Top);
            bubble.QuadTo(bubbleRect.Right, bubbleRect.Top, bubbleRect.Right, bubbleRect.Top + _cornerRadius);
            bubble.LineTo(bubbleRect.Right, bubbleRect.Bottom - _cornerRadius);
            bubble.QuadTo(bubbleRect.Right, bubbleRect.Bottom, bubbleRect.Right - _cornerRadius, bubbleRect.Bottom);
            bubble.LineTo(bubbleRect.Left + _cornerRadius, bubbleRect.Bottom);
            bubble.QuadTo(bubbleRect.Left, bubbleRect.Bottom, bubbleRect.Left, bubbleRect.Bottom - _cornerRadius);
            bubble.LineTo(bubbleRect.Left, bubbleRect.Top + _cornerRadius);
            bubble.QuadTo(bubbleRect.Left, bubbleRect.Top, bubbleRect.Left + _cornerRadius, bubbleRect.Top);
            bubble.MoveTo(bubbleRect.Left + _cornerRadius, bubbleRect.Top);

            canvas.DrawPath(bubble, _bubblePaint);
        }
    }
}
