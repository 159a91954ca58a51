/*
 * A linear layout that intercepts every touch event, so none reach its children and all go to its
 * own touch handling.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls
{
    public class SplashScreenLayout : LinearLayout
    {
        public SplashScreenLayout(Context context) : base(context)
        {
        }

        public SplashScreenLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SplashScreenLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// The Xamarin.Android runtime uses this constructor when it wraps an existing Java
        /// instance of the view.
        /// </summary>
        public SplashScreenLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return true;
        }
    }
}
