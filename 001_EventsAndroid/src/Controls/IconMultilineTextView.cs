/*
 * Shows a list of strings through the inherited IconText. Setting IconListText joins the items
 * with ", " on one line. If the drawn text then spans more than one line, OnDraw sets it again
 * with one item per line. For example, ["Hall A", "Hall B"] first becomes "Hall A, Hall B", and if
 * that wraps it becomes "Hall A" and "Hall B" on separate lines. A null list hides the view and
 * collapses its height to zero.
 */
using System.Collections.Generic;
using System.Runtime;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Events.Android.Controls
{
    [Register("events.android.controls.IconMultilineTextView")]
    public class IconMultilineTextView : IconTextView
    { 
        private List<string> _text;

        public IconMultilineTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (LineCount > 1)
            {
                ResetText(IconListText);
            }
        }

        public List<string> IconListText
        {
            get { return _text; }
            set
            {
                // Assigning the same list instance again does nothing, so items changed inside
                // that list do not show until a different list is assigned.
                if (value == null || ((object) value) == ((object) _text))
                {
                    return;
                }

                _text = value;

                SetIconListText(_text);
            }
        }

        private void ResetText(List<string> text)
        {
            if (text == null)
            {
                Visibility = ViewStates.Gone;
                LayoutParameters.Height = 0;
                return;
            }

            string value = null;

            foreach (var item in text)
            {
                if (value != null)
                {
                    value += "\n";
                }
                value += item;
            }
            IconText = value;
        }
        
        private void SetIconListText(List<string> text)
        {
            if (text == null)
            {
                Visibility = ViewStates.Gone;
                LayoutParameters.Height = 0;
                return;
            }

            string value = null;

            foreach (var item in text)
            {
                if (value != null)
                {
                    value += ", ";
                }
                value += item;
            }
            
            IconText = value;
        }
    }
}
