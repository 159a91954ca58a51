// Stand-in of Android's Window, window layout params and the input method manager: they keep what they are given.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        DimBehind = 2,
        NotFocusable = 8,
        NotTouchModal = 32,
        KeepScreenOn = 128,
        Fullscreen = 1024,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        IndeterminateProgress = 5,
        ActionBar = 8,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public GravityFlags Gravity { get; set; }
        public float HorizontalMargin { get; set; }
        public float VerticalMargin { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public WindowManagerFlags Flags { get; set; }

        /// <summary>
        /// Returns 1 for any non-null source and 0 for null, not the mask of changed fields that
        /// Android returns.
        /// </summary>
        public int CopyFrom(WindowManagerLayoutParams o)
        {
            if (o == null)
                return 0;
            Width = o.Width; Height = o.Height; Gravity = o.Gravity; HorizontalMargin = o.HorizontalMargin;
            VerticalMargin = o.VerticalMargin; X = o.X; Y = o.Y; Flags = o.Flags;
            return 1;
        }
    }

    public class Window : Java.Lang.Object
    {
        private WindowManagerLayoutParams _attributes = new WindowManagerLayoutParams();

        public Window(Context context) { Context = context; }

        public Context Context { get; private set; }
        public View DecorView { get; set; }
        public Drawable BackgroundDrawable { get; private set; }
        public WindowFeatures[] Features { get; private set; } = new WindowFeatures[0];

        public WindowManagerLayoutParams Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { _attributes.Flags = (_attributes.Flags & ~mask) | (flags & mask); }
        public void ClearFlags(WindowManagerFlags flags) { _attributes.Flags &= ~flags; }
        public void SetBackgroundDrawable(Drawable drawable) { BackgroundDrawable = drawable; }
        public void SetGravity(GravityFlags gravity) { _attributes.Gravity = gravity; }

        /// <summary>
        /// Always returns true and appends the feature, even a repeat; no request is refused here,
        /// though Android can refuse one.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            var list = new System.Collections.Generic.List<WindowFeatures>(Features) { featureId };
            Features = list.ToArray();
            return true;
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowSoftInputFlags
    {
        None = 0,
        Implicit = 1,
        Forced = 2,
    }

    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsKeyboardShown { get; private set; }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { IsKeyboardShown = false; return true; }
        /// <summary>
        /// Only flips IsKeyboardShown, and hiding always returns true; no keyboard is involved.
        /// </summary>
        public void ToggleSoftInputFromWindow(IBinder windowToken, ShowSoftInputFlags showFlags, HideSoftInputFlags hideFlags) { IsKeyboardShown = !IsKeyboardShown; }
    }
}
