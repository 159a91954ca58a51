/*
 * A frame layout whose background can be set from a colour string, for example through a binding.
 * The Background setter also passes its value to SetBackgroundDrawable.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Events.Android.Controls
{
    public class CustomFrameLayout : MvxFrameLayout
    {
        public CustomFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomFrameLayout(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter)
            : base(context, attrs, adapter)
        {
        }

        public override Drawable Background
        {
            get { return base.Background; }
            set
            {
                SetBackgroundDrawable(value);
            }
        }

        /// <summary>
        /// Acts as write-only: the getter always returns an empty string. The setter parses the
        /// value with Color.ParseColor, which throws on a malformed string.
        /// </summary>
        public string ColorString
        {
            get { return string.Empty; }
            set
            {
                SetBackgroundColor(Color.ParseColor(value));
            }
        }

    }
}
