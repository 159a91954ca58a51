/*
 * Tints the image view's background with the current conference's color. Every constructor calls
 * Initialize, which resolves IConferenceManager through Mvx and passes its color to IconColor, so
 * that service must be registered before the view is inflated.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.CrossCore;

namespace Events.Android.Controls
{
    [Register("events.android.controls.ColoredImageView")]
    public class ColoredImageView : ImageView
    {
        private string _iconColor;

        public ColoredImageView(Context context) : base(context)
        {
            Initialize();
        }

        public ColoredImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ColoredImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        
        /// <summary>
        /// Null or empty values are ignored and the previous color stays. Any other value must be a
        /// string Color.ParseColor accepts, such as "#RRGGBB". SrcIn keeps the background's shape
        /// but paints it in that single color.
        /// </summary>
        public string IconColor 
        {
            get { return _iconColor; }
            set
            {
                if (value != null && !(value == string.Empty) )
                {
                    _iconColor = value;
                   
                    Background.SetColorFilter(Color.ParseColor(_iconColor), PorterDuff.Mode.SrcIn);
                }
            }
        }

        private void Initialize()
        {
            IconColor = (Mvx.Resolve<IConferenceManager>()).CurrentConferece.ConferenceColor;
        }
    }
}
