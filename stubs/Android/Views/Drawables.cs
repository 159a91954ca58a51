// Stand-in of Android.Graphics.Drawables: drawables that keep their colour, bitmap, bounds and layers and draw nothing.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Rect Bounds { get; set; } = new Rect();
        public virtual int IntrinsicWidth { get { return -1; } }
        public virtual int IntrinsicHeight { get { return -1; } }
        public virtual int Alpha { get; set; } = 255;
        public ColorFilter ColorFilter { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom) { Bounds = new Rect(left, top, right, bottom); }
        public virtual void SetAlpha(int alpha) { Alpha = alpha; }
        public virtual void SetColorFilter(ColorFilter cf) { ColorFilter = cf; }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter(color, mode); }
        public virtual void Draw(Canvas canvas) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable() { }
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        /// <summary>
        /// Ignores res, where Android scales the intrinsic size to the display density of res; here
        /// IntrinsicWidth and IntrinsicHeight are the raw bitmap size.
        /// </summary>
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        protected BitmapDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Bitmap Bitmap { get; private set; }
        public Paint Paint { get; } = new Paint();
        public override int IntrinsicWidth { get { return Bitmap == null ? -1 : Bitmap.Width; } }
        public override int IntrinsicHeight { get { return Bitmap == null ? -1 : Bitmap.Height; } }
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation { TopBottom = 0, TrBl = 1, RightLeft = 2, BrTl = 3, BottomTop = 4, BlTr = 5, LeftRight = 6, TlBr = 7 }

        public GradientDrawable() { }
        public GradientDrawable(Orientation orientation, int[] colors) { Colors = colors; }

        public int[] Colors { get; private set; }
        public Color Color { get; private set; }
        public ShapeType Shape { get; private set; }

        public void SetColor(Color argb) { Color = argb; }
        public void SetColor(int argb) { Color = new Color(argb); }
        public void SetShape(ShapeType shape) { Shape = shape; }
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3,
    }

    public class LayerDrawable : Drawable
    {
        private readonly Drawable[] _layers;
        private readonly int[] _ids;

        public LayerDrawable(Drawable[] layers) { _layers = layers; _ids = new int[layers.Length]; }

        public void SetId(int index, int id) { _ids[index] = id; }
        /// <summary>
        /// Returns the lowest-index layer with this id, where Android searches from the top layer
        /// down and returns the highest.
        /// </summary>
        public Drawable FindDrawableByLayerId(int id) { var i = Array.IndexOf(_ids, id); return i < 0 ? null : _layers[i]; }

        public int NumberOfLayers { get { return _layers.Length; } }
        public Drawable GetDrawable(int index) { return _layers[index]; }
        /// <summary>
        /// Insets are discarded, where Android keeps them and applies them to that layer's bounds.
        /// </summary>
        public void SetLayerInset(int index, int l, int t, int r, int b) { }
    }

    public class TransitionDrawable : LayerDrawable
    {
        public TransitionDrawable(Drawable[] layers) : base(layers) { }

        public bool CrossFadeEnabled { get; set; }
        public void StartTransition(int durationMillis) { }
    }

    public class ClipDrawable : Drawable
    {
        public ClipDrawable(Drawable drawable, Android.Views.GravityFlags gravity, ClipDrawableOrientation orientation) { Drawable = drawable; }

        public Drawable Drawable { get; private set; }
    }

    public enum ClipDrawableOrientation
    {
        Horizontal = 1,
        Vertical = 2,
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public class Shape : Java.Lang.Object
    {
        public virtual void Draw(Canvas canvas, Paint paint) { }
    }
}
