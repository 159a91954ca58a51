/*
 * Shows a speaker's full name with the first word in a regular face and the rest in bold. Every
 * text set on the view is turned into a spannable string whose two spans use typefaces fetched by
 * name from the IoC-resolved typeface manager.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Widget;
using Cirrious.CrossCore;
using Events.Android.Services;

namespace Events.Android.Controls
{
    public sealed class SpeakerFullNameView : TypefacedTextView
    {
        private const string LTAG = "SpeakerFullNameView";
        private const char FullNameSeparating = ' ';
        private const String firstNameTypefaceName = "Roboto-Regular";
        private const String lastNameTypefaceName = "Roboto-Bold";

        /// <summary>
        /// This is resolved when the view is constructed, so the typeface manager must be
        /// registered before any of these views is inflated.
        /// </summary>
        private readonly IAndroidTypefaceManager _typefaceManager = Cirrious.CrossCore.Mvx.Resolve<IAndroidTypefaceManager>();

        public SpeakerFullNameView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public SpeakerFullNameView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected SpeakerFullNameView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SpeakerFullNameView(Context context) : base(context)
        {
        }

        public override void SetText(Java.Lang.ICharSequence text, TextView.BufferType type)
        {
            // A null text is dropped, and the view keeps whatever text it already showed.
            if (text != null)
                base.SetText(PrepareFullName(text.ToString()), TextView.BufferType.Spannable);
        }

        private Java.Lang.ICharSequence PrepareFullName(String fullName)
        {
            string lFullName = fullName ?? string.Empty;
            CustomTypefaceSpan firstNameTypeface;
            CustomTypefaceSpan lastNameTypeface;

            // Only the first space splits the name; for "First Middle Last" the bold part is
            // "Middle Last".
            int separatorIndex = lFullName.IndexOf(FullNameSeparating);
            ISpannable result = SpannableFactory.Instance.NewSpannable(fullName);
            
            if (separatorIndex >= 0 && separatorIndex < fullName.Length)
            {
                // The index moves past the space so that the space joins the first part. For
                // "First Last", the space at 5 gives a regular span over 0–6 and a bold span over
                // 6–10.
                separatorIndex = separatorIndex + 1;

                firstNameTypeface = new CustomTypefaceSpan(string.Empty, _typefaceManager.GetTypeface(firstNameTypefaceName));
                lastNameTypeface = new CustomTypefaceSpan(string.Empty, _typefaceManager.GetTypeface(lastNameTypefaceName));

                result.SetSpan(firstNameTypeface, 0, separatorIndex, SpanTypes.InclusiveExclusive);
                result.SetSpan(lastNameTypeface, separatorIndex, fullName.Length, SpanTypes.ExclusiveInclusive);
            }

            // With no space, no spans are added and the name keeps the view's own typeface.
            return result;
        }
    }
}
