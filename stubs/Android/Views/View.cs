// Stand-in of Android's View: a headless view keeping id, tag, visibility, listeners and layout numbers; ViewRoot lays out a window's tree.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; private set; }
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) { return (size & 0x3fffffff) | (int)mode; }
            public static int GetSize(int measureSpec) { return measureSpec & 0x3fffffff; }
            public static MeasureSpecMode GetMode(int measureSpec) { return (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000)); }
        }

        private Context _context;
        private IOnClickListener _clickListener;
        private IOnTouchListener _touchListener;
        private ViewTreeObserver _viewTreeObserver;
        private int _left, _top, _right, _bottom, _measuredWidth, _measuredHeight;

        public View(Context context) { _context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { Attributes = attrs; }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get { return _context; } }
        public IAttributeSet Attributes { get; private set; }
        public Android.Content.Res.Resources Resources { get { return _context == null ? null : _context.Resources; } }
        public virtual int Id { get; set; }
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual string ContentDescription { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public virtual bool Pressed { get; set; }
        public virtual bool Clickable { get; set; }
        public bool IsFocused { get; private set; }
        public virtual float Alpha { get; set; } = 1f;
        public virtual float TranslationX { get; set; }
        public virtual float ScaleX { get; set; } = 1f;
        public virtual float ScaleY { get; set; } = 1f;
        public virtual float GetX() { return _left + TranslationX; }
        public virtual void SetX(float x) { TranslationX = x - _left; }
        public bool IsInEditMode { get { return false; } }
        public bool IsShown { get { return Visibility == ViewStates.Visible && (Parent == null || !(Parent is View) || ((View)Parent).IsShown); } }
        public virtual bool HasFocus { get { return IsFocused; } }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        private Drawable _background;
        public virtual Drawable Background { get { return _background; } set { _background = value; } }
        public virtual int ScrollX { get; set; }
        public virtual int ScrollY { get; set; }
        public virtual int PaddingLeft { get; private set; }
        public virtual int PaddingTop { get; private set; }
        public virtual int PaddingRight { get; private set; }
        public virtual int PaddingBottom { get; private set; }
        public int Left { get { return _left; } set { _left = value; } }
        public int Top { get { return _top; } set { _top = value; } }
        public int Right { get { return _right; } set { _right = value; } }
        public int Bottom { get { return _bottom; } set { _bottom = value; } }
        public int Width { get { return _right - _left; } }
        public int Height { get { return _bottom - _top; } }
        public int MeasuredWidth { get { return _measuredWidth; } }
        public int MeasuredHeight { get { return _measuredHeight; } }
        public virtual Android.Views.Animations.Animation Animation { get; set; }
        /// <summary>
        /// This stub always returns an empty array, whereas Android's returns the view's current
        /// state set, such as pressed, focused or enabled.
        /// </summary>
        public virtual int[] GetDrawableState() { return new int[0]; }
        /// <summary>
        /// WindowToken is always null in this stub, even after AttachedToWindow has run, whereas
        /// Android gives a token while the view is attached to a window.
        /// </summary>
        public Android.OS.IBinder WindowToken { get { return null; } }
        /// <summary>
        /// Handler is always null here, whereas Android returns the UI thread's handler while the
        /// view is attached.
        /// </summary>
        public Android.OS.Handler Handler { get { return null; } }

        public ViewTreeObserver ViewTreeObserver { get { return _viewTreeObserver ?? (_viewTreeObserver = new ViewTreeObserver()); } }
        internal ViewTreeObserver CreatedViewTreeObserver { get { return _viewTreeObserver; } }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public void SetOnClickListener(IOnClickListener l) { _clickListener = l; Clickable = true; }
        public void SetOnTouchListener(IOnTouchListener l) { _touchListener = l; }

        public virtual bool HasClickHandler { get { return Click != null || _clickListener != null; } }
        public virtual bool HasLongClickHandler { get { return LongClick != null; } }

        public virtual bool PerformClick()
        {
            if (Click == null && _clickListener == null)
                return false;
            if (Click != null)
                Click(this, EventArgs.Empty);
            if (_clickListener != null)
                _clickListener.OnClick(this);
            return true;
        }

        public virtual bool PerformLongClick()
        {
            var handled = false;
            if (LongClick != null)
            {
                var args = new LongClickEventArgs(true);
                LongClick(this, args);
                handled = args.Handled;
            }
            return handled;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            if (_touchListener != null && _touchListener.OnTouch(this, e))
                return true;
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { return false; }
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) { return false; }

        /// <summary>
        /// RequestFocus always succeeds and sets IsFocused, with no check of whether the view can
        /// take focus. It also leaves any other focused view as it is, whereas Android returns
        /// false for a view that can't take focus and moves focus away from the previous holder.
        /// </summary>
        public virtual bool RequestFocus() { IsFocused = true; if (FocusChange != null) FocusChange(this, new FocusChangeEventArgs(true)); return true; }

        public View FindViewById(int id) { return FindViewTraversal(id); }
        public T FindViewById<T>(int id) where T : View { return FindViewById(id) as T; }
        protected internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }
        public View FindViewWithTag(Java.Lang.Object tag) { return FindViewWithTagTraversal(tag); }
        protected internal virtual View FindViewWithTagTraversal(Java.Lang.Object tag) { return Tag != null && Tag.Equals(tag) ? this : null; }

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetBackgroundColor(Color color) { _background = new ColorDrawable(color); }
        /// <summary>
        /// The resid argument is ignored and the background becomes a transparent ColorDrawable,
        /// whereas Android loads the drawable that the resource names.
        /// </summary>
        public virtual void SetBackgroundResource(int resid) { _background = new ColorDrawable(Color.Transparent); }
        public void SetBackgroundDrawable(Drawable d) { _background = d; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { OnMeasure(widthMeasureSpec, heightMeasureSpec); }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec)); }
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { _measuredWidth = measuredWidth; _measuredHeight = measuredHeight; }

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != _left || t != _top || r != _right || b != _bottom;
            int oldw = Width, oldh = Height;
            _left = l; _top = t; _right = r; _bottom = b;
            if (changed && (oldw != Width || oldh != Height))
                OnSizeChanged(Width, Height, oldw, oldh);
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }
        /// <summary>
        /// Draw only calls OnDraw and then DispatchDraw, whereas Android's draw also paints the
        /// background first and then draws decorations such as scrollbars.
        /// </summary>
        public virtual void Draw(Canvas canvas) { OnDraw(canvas); DispatchDraw(canvas); }
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        protected virtual void DrawableStateChanged() { }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() { OnFinishInflate(); }
        internal void AttachedToWindow() { OnAttachedToWindow(); }
        internal void DetachedFromWindow() { OnDetachedFromWindow(); }
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }

        public virtual void ScrollTo(int x, int y)
        {
            int oldx = ScrollX, oldy = ScrollY;
            ScrollX = x; ScrollY = y;
            if (oldx != x || oldy != y)
                OnScrollChanged(x, y, oldx, oldy);
        }

        /// <summary>
        /// Invalidate does nothing in this stub, whereas Android schedules a redraw of the view or
        /// of the given area.
        /// </summary>
        public void Invalidate() { }
        public void Invalidate(Rect dirty) { }
        public void Invalidate(int l, int t, int r, int b) { }
        public TouchDelegate TouchDelegate { get; set; }
        /// <summary>
        /// RequestLayout does nothing here, whereas Android marks the view and its ancestors for a
        /// new measure and layout pass.
        /// </summary>
        public virtual void RequestLayout() { }
        public void GetHitRect(Rect outRect) { outRect.Set(_left, _top, _right, _bottom); }

        public bool Post(Action action) { HostDevice.Post(action, 0); return true; }
        public bool PostDelayed(Action action, long delayMillis) { HostDevice.Post(action, delayMillis); return true; }
        public bool Post(Java.Lang.IRunnable action) { return Post(action.Run); }
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) { return PostDelayed(action.Run, delayMillis); }
        /// <summary>
        /// RemoveCallbacks removes nothing and always returns true, whereas Android takes the
        /// pending action off the queue.
        /// </summary>
        public bool RemoveCallbacks(Action action) { return true; }
        public bool RemoveCallbacks(Java.Lang.IRunnable action) { return true; }

        public void StartAnimation(Android.Views.Animations.Animation animation) { Animation = animation; if (animation != null) animation.Run(); }

        public static View Inflate(Context context, int resource, ViewGroup root) { return LayoutInflater.From(context).Inflate(resource, root); }
    }

    /// The device's part of drawing a window: measures and lays out a view tree at the screen size and tells its global layout listeners.
    public static class ViewRoot
    {
        public static void PerformLayout(View root, int width, int height)
        {
            root.Measure(View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            root.Layout(0, 0, width, height);
            DispatchGlobalLayout(root);
        }

        private static void DispatchGlobalLayout(View view)
        {
            if (view.CreatedViewTreeObserver != null)
                view.CreatedViewTreeObserver.DispatchOnGlobalLayout();
            var group = view as ViewGroup;
            if (group == null)
                return;
            foreach (var child in new List<View>(group.Children))
                DispatchGlobalLayout(child);
        }
    }

    public class TouchDelegate : Java.Lang.Object
    {
        public TouchDelegate(Rect bounds, View delegateView) { Bounds = bounds; DelegateView = delegateView; }

        public Rect Bounds { get; private set; }
        public View DelegateView { get; private set; }
    }

    [Flags]
    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }
}
