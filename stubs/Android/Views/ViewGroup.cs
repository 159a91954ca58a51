// Stand-in of Android's ViewGroup: a headless container of child views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class ViewGroup : View, IViewParent
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : this(Size(attrs, "layout_width"), Size(attrs, "layout_height")) { }

            private static int Size(IAttributeSet attrs, string name)
            {
                var value = attrs == null ? null : attrs.GetAttributeValue(LayoutInflater.AndroidNamespace, name);
                if (value == "match_parent" || value == "fill_parent")
                    return MatchParent;
                float size;
                // A dimension's unit is stripped and the number is used as pixels, so "16dp" gives
                // 16 with no density scaling. A missing layout_width or layout_height gives
                // WrapContent, whereas Android converts the units to pixels and throws when either
                // attribute is missing.
                if (value == null || !float.TryParse(value.TrimEnd('d', 'i', 'p', 's', 'x', 'm', 't'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size))
                    return WrapContent;
                return (int)size;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            /// <summary>
            /// This constructor reads only the width and height, whereas Android's also reads the
            /// layout_margin attributes into the four margins.
            /// </summary>
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }

        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IList<View> Children { get { return _children.AsReadOnly(); } }
        public int ChildCount { get { return _children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < _children.Count ? _children[index] : null; }
        public int IndexOfChild(View child) { return _children.IndexOf(child); }
        public virtual bool ClipToPadding { get; set; }
        public virtual void SetClipToPadding(bool clipToPadding) { ClipToPadding = clipToPadding; }

        public virtual void AddView(View child) { AddView(child, -1); }
        public virtual void AddView(View child, int index) { AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams()); }
        public virtual void AddView(View child, int width, int height) { AddView(child, -1, new LayoutParams(width, height)); }
        public virtual void AddView(View child, LayoutParams @params) { AddView(child, -1, @params); }

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.LayoutParameters = @params;
            child.Parent = this;
            if (index < 0 || index > _children.Count)
                _children.Add(child);
            else
                _children.Insert(index, child);
            // The child is told it is attached on every add, whereas Android does this only when
            // this group is itself attached to a window.
            child.AttachedToWindow();
        }

        protected bool AddViewInLayout(View child, int index, LayoutParams @params) { AddView(child, index, @params); return true; }
        protected bool AddViewInLayout(View child, int index, LayoutParams @params, bool preventRequestLayout) { AddView(child, index, @params); return true; }
        protected void DetachViewFromParent(View child) { if (_children.Remove(child)) child.Parent = null; }
        public void SetAddStatesFromChildren(bool addsStates) { AddStatesFromChildren = addsStates; }
        public bool AddStatesFromChildren { get; private set; }
        public void AddView(View child, int index, int width, int height) { AddView(child, index, new LayoutParams(width, height)); }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
                view.DetachedFromWindow();
            }
        }

        public virtual void RemoveViewAt(int index) { RemoveView(_children[index]); }

        public virtual void RemoveAllViews()
        {
            while (_children.Count > 0)
                RemoveViewAt(_children.Count - 1);
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }
        /// <summary>
        /// Android's base ViewGroup returns plain LayoutParams here, not MarginLayoutParams.
        /// </summary>
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new MarginLayoutParams(Context, attrs); }

        protected internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected internal override View FindViewWithTagTraversal(Java.Lang.Object tag)
        {
            var self = base.FindViewWithTagTraversal(tag);
            if (self != null)
                return self;
            foreach (var child in _children)
            {
                var found = child.FindViewWithTagTraversal(tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) { return false; }
        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { if (Parent != null) Parent.RequestDisallowInterceptTouchEvent(disallowIntercept); }

        protected void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec) { child.Measure(parentWidthMeasureSpec, parentHeightMeasureSpec); }
        protected void MeasureChildren(int widthMeasureSpec, int heightMeasureSpec) { foreach (var child in _children) child.Measure(widthMeasureSpec, heightMeasureSpec); }
        /// <summary>
        /// The widthUsed, heightUsed, margins and padding are ignored, and the child gets the
        /// parent's specs unchanged, whereas Android derives each child's spec from them and from
        /// the child's layout params.
        /// </summary>
        protected void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed) { child.Measure(parentWidthMeasureSpec, parentHeightMeasureSpec); }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasureChildren(widthMeasureSpec, heightMeasureSpec);
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// Every child is placed at (0, 0) with its measured size, whereas Android's ViewGroup is
        /// abstract and leaves onLayout to each subclass.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in _children)
                child.Layout(0, 0, child.MeasuredWidth, child.MeasuredHeight);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in _children)
                DrawChild(canvas, child, 0);
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime) { child.Draw(canvas); return false; }

        IViewParent IViewParent.Parent { get { return Parent; } }
    }
}
