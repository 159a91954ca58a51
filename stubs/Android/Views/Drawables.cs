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
        public int[] State { get; private set; } = new int[0];
        public int Level { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom) { Bounds = new Rect(left, top, right, bottom); }
        public virtual void SetAlpha(int alpha) { Alpha = alpha; }
        public virtual void SetColorFilter(ColorFilter cf) { ColorFilter = cf; }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter(color, mode); }
        public void ClearColorFilter() { ColorFilter = null; }
        public virtual bool SetState(int[] stateSet) { State = stateSet; return true; }
        public bool SetLevel(int level) { Level = level; return true; }
        public virtual void Draw(Canvas canvas) { }
        public Drawable Mutate() { return this; }
        public void InvalidateSelf() { }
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
        public float CornerRadius { get; private set; }
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public ShapeType Shape { get; private set; }

        public void SetColor(Color argb) { Color = argb; }
        public void SetColor(int argb) { Color = new Color(argb); }
        public void SetCornerRadius(float radius) { CornerRadius = radius; }
        public void SetStroke(int width, Color color) { StrokeWidth = width; StrokeColor = color; }
        public void SetShape(ShapeType shape) { Shape = shape; }
        public void SetSize(int width, int height) { }
        public void SetColors(int[] colors) { Colors = colors; }
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3,
    }

    public class StateListDrawable : Drawable
    {
        private readonly List<KeyValuePair<int[], Drawable>> _states = new List<KeyValuePair<int[], Drawable>>();

        public void AddState(int[] stateSet, Drawable drawable) { _states.Add(new KeyValuePair<int[], Drawable>(stateSet, drawable)); }
        public int StateCount { get { return _states.Count; } }
    }

    public class LayerDrawable : Drawable
    {
        private readonly Drawable[] _layers;
        private readonly int[] _ids;

        public LayerDrawable(Drawable[] layers) { _layers = layers; _ids = new int[layers.Length]; }

        public void SetId(int index, int id) { _ids[index] = id; }
        public Drawable FindDrawableByLayerId(int id) { var i = Array.IndexOf(_ids, id); return i < 0 ? null : _layers[i]; }

        public int NumberOfLayers { get { return _layers.Length; } }
        public Drawable GetDrawable(int index) { return _layers[index]; }
        public void SetLayerInset(int index, int l, int t, int r, int b) { }
        public bool SetDrawableByLayerId(int id, Drawable drawable) { return false; }
    }

    public class TransitionDrawable : LayerDrawable
    {
        public TransitionDrawable(Drawable[] layers) : base(layers) { }

        public bool CrossFadeEnabled { get; set; }
        public void StartTransition(int durationMillis) { }
        public void ReverseTransition(int duration) { }
        public void ResetTransition() { }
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

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable() { }
        public ShapeDrawable(Shapes.Shape s) { Shape = s; }

        public Shapes.Shape Shape { get; set; }
        public Paint Paint { get; } = new Paint();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public class Shape : Java.Lang.Object
    {
        public virtual void Draw(Canvas canvas, Paint paint) { }
    }

    public class RectShape : Shape { }

    public class OvalShape : RectShape { }

    public class RoundRectShape : RectShape
    {
        public RoundRectShape(float[] outerRadii, RectF inset, float[] innerRadii) { OuterRadii = outerRadii; }

        public float[] OuterRadii { get; private set; }
    }
}
