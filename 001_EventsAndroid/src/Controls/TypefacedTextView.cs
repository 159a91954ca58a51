/*
 * Text view that applies a font by name through a typeface manager resolved from the MvvmCross
 * container, and by default does not consume touches. The layout constructors read a typeface name
 * and an ignore-touch flag from the TypefacedTextView styleable, and fall back to Roboto-Regular
 * when no name is given. The context-only and handle constructors use that default font directly.
 * Padding getters go through a helper that turns a Java NullPointerException into 0.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Targets;
using Events.Android.Services;

namespace Events.Android.Controls
{
    public class TypefacedTextView : TextView
    {
        private const String ATTRIBUTE_TYPEFACE = "typeface";
        private const String ATTRIBUTE_TEXT_STYLE = "textStyle";

        private const String DefaultFontName = "Roboto-Regular";

        /// <summary>
        /// Field initializers run before any constructor body, so the manager is available to each
        /// SetFont call made during construction.
        /// </summary>
        private readonly IAndroidTypefaceManager _typefaceManager = Mvx.Resolve<IAndroidTypefaceManager>();
        /// <summary>
        /// Starts true, so views built without the styled attributes ignore touches.
        /// </summary>
        private bool _ignoreTouch = true;

        public TypefacedTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            // In the layout designer, attribute reading and font loading are skipped and the
            // platform font is kept.
            if (IsInEditMode)
                return;
            var tArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.TypefacedTextView);
            // Index 0 holds the typeface name and index 1 the ignore-touch flag, which defaults to
            // true; Recycle releases the typed array once both are read.
            var typefaceName = tArray.GetString(0);
            IgnoreTouch = tArray.GetBoolean(1, true);
            tArray.Recycle();

            // Both null and empty names fall back to the default font.
            if (typefaceName != null && typefaceName != string.Empty)
            {
                SetFont(typefaceName);
            }
            else
            {
                SetDefaultFont();
            }
        }

        public TypefacedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (IsInEditMode)
                return;
            var tArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.TypefacedTextView);
            var typefaceName = tArray.GetString(0);
            IgnoreTouch = tArray.GetBoolean(1, true);
            tArray.Recycle();

            if (typefaceName != null && typefaceName != string.Empty)
            {
                SetFont(typefaceName);
            }
            else
            {
                SetDefaultFont();
            }
        }

        protected TypefacedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            SetDefaultFont();
        }

        public TypefacedTextView(Context context) : base(context)
        {
            SetDefaultFont();
        }

        public bool IgnoreTouch
        {
            get { return _ignoreTouch;  }
            set { _ignoreTouch = value; }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Returning false leaves the event unconsumed, so it passes on to the parent view and
            // skips this view's own touch handling.
            if (IgnoreTouch)
                return false;

            return base.OnTouchEvent(e);
        }

        public void SetFont(string name)
        {
            var typeface = _typefaceManager.GetTypeface(name);

            // The style is always Normal, so any bold or italic look comes from the named font
            // itself.
            SetTypeface(typeface, TypefaceStyle.Normal);
        }

        public void SetDefaultFont()
        {
            SetFont(DefaultFontName);
        }

        // HACK: a workaround while bug in xamarin android is not fixed. For more details see BCL-906

        public override int ExtendedPaddingBottom { get { return __SafeGetHack(() => base.ExtendedPaddingBottom); } }

        public override int ExtendedPaddingTop { get { return __SafeGetHack(() => base.ExtendedPaddingTop); } }

        public override int CompoundPaddingLeft { get { return __SafeGetHack(() => base.CompoundPaddingLeft); } }

        public override int CompoundPaddingRight { get { return __SafeGetHack(() => base.CompoundPaddingRight); } }

        public override int CompoundPaddingBottom { get { return __SafeGetHack(() => base.CompoundPaddingBottom); } }

        public override int CompoundPaddingTop { get { return __SafeGetHack(() => base.CompoundPaddingTop); } }
        
        public override int CompoundPaddingStart { get { return __SafeGetHack(() => base.CompoundPaddingStart); } }

        public override int CompoundPaddingEnd { get { return __SafeGetHack(() => base.CompoundPaddingEnd); } }

        /// <summary>
        /// Calls the base getter and returns 0 if it throws a Java NullPointerException; other
        /// exceptions still propagate.
        /// </summary>
        private int __SafeGetHack(Func<int> getter)
        {
            int result = 0;
            try
            {
                result = getter();
            }
            catch (Java.Lang.NullPointerException)
            {
                // hack cause bug in Xamarin.android
            }
            return result;
        }
    }
}
