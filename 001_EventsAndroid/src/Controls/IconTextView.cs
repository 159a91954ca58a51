using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Events.ViewModels;

namespace Events.Android.Controls
{

    public class IconTextView : TypefacedTextView
    {

        int iconId;
        private string _text;

        public IconTextView (Context context, IAttributeSet attrs) : base (context, attrs)
        {

            // The first attribute of the IconText styleable is read as the icon drawable; without
            // one, iconId stays -1.
            var a = context.Theme.ObtainStyledAttributes (
                        attrs,
                        Resource.Styleable.IconText,
                        0, 0);
            
            try {
                iconId = a.GetResourceId (0, -1);
            } finally {
                // TypedArray must be recycled even if reading fails.
                a.Recycle ();
            }
        }

        public string IconText
        {
            get
            {
                return _text;
            }
            set
            {
                // Null and unchanged values are ignored, so setting the same text again does not
                // re-apply the icon.
                if (value == null || value == _text)
                    return;
                _text = value;
                SetIconText (_text);
            }
        }

        private void SetIconText (string text)
        {
            // Blank text hides the view and zeroes its height so it takes no layout space.
            if (string.IsNullOrWhiteSpace(text))
            {
                Visibility = ViewStates.Gone;
                LayoutParameters.Height = 0;
                return;
            }
            SetText (text, BufferType.Normal);
            SetCompoundDrawablesWithIntrinsicBounds (iconId, 0, 0, 0);
        }

    }

}
