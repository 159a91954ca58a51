/*
 * A plain view whose background can be set either as a drawable or as a resource id through
 * ordinary properties.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls
{
    [Register("events.android.controls.CustomBackgroundView")]
    public class CustomBackgroundView : View
    {
        private int _backgroudnResource;

        public CustomBackgroundView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public CustomBackgroundView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public CustomBackgroundView(Context context) : base(context)
        {
        }
        
        public override Drawable Background
        {
            set { SetBackgroundDrawable(value); }
            get { return base.Background; }
        }

        /// <summary>
        /// Stores the id and applies it at once through SetBackgroundResource. The getter returns
        /// the stored id, not any background set later through Background.
        /// </summary>
        public int BackgroundResource
        {
            get { return _backgroudnResource; }
            set
            {
                _backgroudnResource = value;
                SetBackgroundResource(_backgroudnResource);
            }
        }
    }
}
