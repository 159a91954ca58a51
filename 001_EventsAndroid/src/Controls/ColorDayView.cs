/*
 * Shows a title in two colours, split at its first comma. Each constructor calls Init, which loads
 * a track colour from resources and the current conference's colour. The SetText override then
 * sends every non-null text through prepareTitle, which applies the two colours as spans.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Widget;
using Cirrious.CrossCore;
using Java.Lang;

namespace Events.Android.Controls
{
    public sealed class ColorDayView : TypefacedTextView
    {
        private const string LTAG = "ColorDayView";
        private const char DayColorSeparating = ',';

        private Color _trackTitle;
        private Color _highlight;

        public ColorDayView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        public ColorDayView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        protected ColorDayView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        public ColorDayView(Context context) : base(context)
        {
            Init();
        }

        private void Init()
        {
            _trackTitle = Context.Resources.GetColor(Resource.Color.background_track_title);
            // Color.ParseColor throws if the conference colour string is not a colour format
            // Android accepts, so building the view fails.
            _highlight = Color.ParseColor(Mvx.Resolve<IConferenceManager>().CurrentConferece.ConferenceColor);
        }

        /// <summary>
        /// A null text is ignored, so the previous text stays on screen. The buffer type is forced
        /// to Spannable so that the colour spans added by prepareTitle are kept.
        /// </summary>
        public override void SetText(ICharSequence text, TextView.BufferType type)
        {
            if (text != null)
            {
                base.SetText(prepareTitle(text.ToString()), TextView.BufferType.Spannable);
            }
        }

        private ICharSequence prepareTitle(string title)
        {
            var str = title ?? string.Empty;
            var index = str.IndexOf(DayColorSeparating);
            ISpannable span = SpannableFactory.Instance.NewSpannable(title);
            // Example: "Day 1,Track A" has its comma at index 5, which becomes 6. Characters 0–5
            // ("Day 1,") get the track colour and the rest gets the conference colour. A title
            // with no comma gets no spans and is shown plain.
            if (index >= 0 && index < title.Length)
            {
                index = index + 1;
                var colorMarker = new ForegroundColorSpan(_trackTitle);
                var datetimeMarker = new ForegroundColorSpan(_highlight);
                span.SetSpan(colorMarker, 0, index, SpanTypes.InclusiveExclusive);
                span.SetSpan(datetimeMarker, index, title.Length, SpanTypes.ExclusiveInclusive);
            }
            return span;
        }
    }
}
