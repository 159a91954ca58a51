/*
 * Loads an IResource image asynchronously, sized to the view, and cross-fades to it. The Source
 * and ImageResource setters store the resource but start a load only once the first OnLayout has
 * set _wasLayout. Until then, OnLayout does the first load using the measured Width and Height.
 * ManagedImageLoader delivers the bitmap to TransitionTo, which either sets it directly or
 * cross-fades from the TransitionHolder background. RequestLayout(true) clears _wasLayout so the
 * next layout repositions the view and reloads; Dispose sets isDead so late loader callbacks are
 * ignored.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Events.Android.Utils;
using Events.Android.Utils.Images;
using Java.Lang;

namespace Events.Android.Controls
{
    public class CustomImageView : ManagedImageView
    {
        private const string LTAG = "CustomImageView";

        private TransitionHolder _transitionHolder;
        private Paint _frontPaint;
        /// <summary>
        /// Set by the first OnLayout; it decides whether setters load right away or wait for
        /// layout, when the size is known.
        /// </summary>
        private volatile bool _wasLayout;
        /// <summary>
        /// NaN until the first layout captures GetX(); keeping the original X stops repeated
        /// layouts from adding the Length shift again.
        /// </summary>
        private float _currentX = float.NaN;
        /// <summary>
        /// The loader in flight, if any; it is cancelled before another starts so an older result
        /// cannot replace a newer one.
        /// </summary>
        private ManagedImageLoader _loader;
        private IResource _resource;
        private bool isDead;

        int _source;

        /// <summary>
        /// -1 means no transition background was given in XML.
        /// </summary>
        int _transitionBackgroundResourceId = -1;

        public CustomImageView(Context context) : base(context)
        {

            this._transitionHolder = new TransitionHolder(context);
        }

        public CustomImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this._transitionHolder = new TransitionHolder(context);
            ParseAttributes(context, attrs);
        }

        protected CustomImageView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool ScaleToParent
        {
            get;
            set;
        }

        public bool UseCache
        {
            get;
            set;
        }

        public IResource ImageResource
        {
            get
            {
                return _resource;
            }
            set
            {
                _resource = value;
                if (_wasLayout)
                {
                    LoadImageAsync(_resource);
                }
            }
        }

        public int Source
        {
            get { return _source; }
            set
            {
                _source = value;
                // Turns the resource id into an IResource. Before layout, the plain resource is
                // also set synchronously so something is shown until the sized load runs.
                _resource = ResourceFactory.GetInstance(Context.ApplicationContext).GetAndroidResource(_source);
                if (this._wasLayout)
                {
                    LoadImageAsync(_resource);
                }
                else
                {
                    SetImageResource(_source);
                }
            }
        }

        /// <summary>
        /// Created lazily; OnDraw paints this colour over the whole canvas after the image, so a
        /// translucent colour tints it. Invalidate forces a redraw with the new colour.
        /// </summary>
        public Color FrontColor
        {
            get { return _frontPaint == null ? default(Color) : _frontPaint.Color; }
            set
            {
                if (_frontPaint == null)
                {
                    _frontPaint = new Paint();
                }
                _frontPaint.Color = value;
                Invalidate();
            }
        }

        public float Length
        {
            get;
            set;
        }

        public bool DisableOnSlowDevices { get; set; }

        private void ParseAttributes(Context context, IAttributeSet attrs)
        {
            string srcValue = attrs.GetAttributeValue("http://schemas.android.com/apk/res/android", "src");
            string backgroundValue = attrs.GetAttributeValue("http://schemas.android.com/apk/res/android", "background");
            if (srcValue != null || (backgroundValue != null && !backgroundValue.Equals("@0")))
            {
                Log.Error(LTAG, string.Format("Illegal argument android:src = {0} or android:background = {1}", srcValue ?? "<null>", backgroundValue ?? "<null>"));
                throw new IllegalArgumentException("Use bindings in CustomImageView instead src and background attributes");
            }

            var ta = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CustomImageView, 0, 0);

            try
            {
                this.ScaleToParent = ta.GetBoolean(Resource.Styleable.CustomImageView_scaleToParent, false);
                this.UseCache = ta.GetBoolean(Resource.Styleable.CustomImageView_useCache, true);

                this.DisableOnSlowDevices = ta.GetBoolean(Resource.Styleable.CustomImageView_disableOnSlowDevices, false);

                this._transitionBackgroundResourceId = ta.GetResourceId(Resource.Styleable.CustomImageView_transitionBackground, -1);
            }
            finally
            {
                ta.Recycle();
            }

            // The transition background is shown right away as a placeholder until the real image
            // loads.
            if (_transitionBackgroundResourceId != -1)
            {
                SetImageResource(_transitionBackgroundResourceId);
            }
        }

        /// <summary>
        /// True only when the slow-device opt-out is set and the device is reported slow.
        /// </summary>
        public bool IsImageDisabled
        {
            get { return DisableOnSlowDevices && IsDeviceSlow; }
        }

        private bool IsDeviceSlow
        {
            get { return Events.Android.Utils.DeviceUtils.IsDeviceSlow; }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            DrawFronColorIfNeed(canvas);
        }

        private void DrawFronColorIfNeed(Canvas canvas)
        {
            if (_frontPaint != null)
            {
                canvas.DrawPaint(_frontPaint);
            }
        }

        /// <summary>
        /// With force, the one-time work in OnLayout (repositioning and loading) runs again on the
        /// next layout.
        /// </summary>
        public void RequestLayout(bool force)
        {
            if (force)
            {
                this._wasLayout = false;
            }
            this.RequestLayout();
        }

        /// <summary>
        /// After the first layout, later layouts only run the base behaviour. Example: GetX() 100,
        /// Width 200, Length 50 gives SetX(250). A forced relayout starts again from the stored
        /// 100, so the result is 250 again rather than 400.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            if (_wasLayout)
            {
                return;
            }
            if (float.IsNaN(_currentX))
            {
                _currentX = GetX();
            }
            // A zero Width or Length skips the shift; the image still loads.
            if (Width != 0 && Length != 0)
            {
                SetX(_currentX + Width - Length);
            }
            _wasLayout = true;
            LoadImageAsync(ImageResource);
        }

        /// <summary>
        /// Before layout, the target size is Dimension.Empty; after layout it is the view's size. A
        /// null or missing resource falls back to the transition background, or to no image when
        /// there is none.
        /// </summary>
        private void LoadImageAsync(IResource image)
        {
            var loaderTask = _loader;
            if (loaderTask != null)
            {
                loaderTask.Cancel();
                _loader = null;
            }
            if (image != null && image.Exists)
            {
                var targetSize = _wasLayout ? new Dimension(Width, Height) : Dimension.Empty;
                _loader = new ManagedImageLoader(TransitionTo, image, targetSize);
                _loader.Execute();
            }
            else if (_transitionBackgroundResourceId != -1)
            {
                SetImageResource(_transitionBackgroundResourceId);
            }
            else
            {
                SetImageDrawable(null);
            }
        }

        /// <summary>
        /// Ignored once disposed. With an empty holder or a null bitmap, the result is set
        /// directly. Otherwise layer 0 (background) cross-fades into layer 1 (the loaded image)
        /// over 300 ms.
        /// </summary>
        public void TransitionTo(BitmapDrawable bitmapDrawable)
        {
            if (isDead)
            {
                return;
            }
            if (_transitionHolder.IsEmpty || bitmapDrawable == null)
            {
                SetImageDrawable(bitmapDrawable);
            }
            else
            {
                _transitionHolder.SetImageBitmap(bitmapDrawable);
                var transitionDrawable = _transitionHolder.ToTransitionDrawable();
                if (transitionDrawable != null)
                {
                    SetImageDrawable(transitionDrawable);
                    transitionDrawable.StartTransition(300);
                }
                else
                {
                    var drawable = _transitionHolder.Image ?? _transitionHolder.Background;
                    if (drawable != null)
                    {
                        SetImageDrawable(drawable);
                    }
                }
            }
        }

        /// <summary>
        /// Drawables are disposed only when UseCache is false; with caching on they are left alone.
        /// isDead is set whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _frontPaint = null;
                if (!this.UseCache)
                {
                    if (Drawable != null)
                    {
                        Drawable.Dispose();
                    }
                    if (_transitionHolder.Background != null)
                    {
                        _transitionHolder.Background.Dispose();
                    }
                    if (_transitionHolder.Image != null)
                    {
                        _transitionHolder.Image.Dispose();
                    }

                }

                _transitionHolder.Dispose();
                _transitionHolder = null;
            }
            isDead = true;
        }

        /// <summary>
        /// Clearing the drawable on detach drops the image reference; OnAttachedToWindow reloads it
        /// if the view was already laid out.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            SetImageDrawable(null);
            base.OnDetachedFromWindow();
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            if (_wasLayout)
            {
                LoadImageAsync(_resource);
            }
        }
    }

    /// <summary>
    /// Holds a cross-fade background (a bitmap, else a resource id) and the loaded image, and turns
    /// them into a two-layer TransitionDrawable.
    /// </summary>
    class TransitionHolder
    {
        private readonly Context _context;
        private Bitmap _backgroundBitmap;
        private BitmapDrawable _imageBitmapDrawable;
        private int _backgroundResourceId = -1;
        private int _imageResourceId = -1;

        public TransitionHolder(Context context)
        {
            this._context = context;
        }

        public Drawable Background
        {
            get
            {
                // A set bitmap takes priority over the resource id; each read builds a new
                // drawable, and the result is null when neither is set.
                return (_backgroundBitmap != null) ? new BitmapDrawable(_backgroundBitmap) : (_backgroundResourceId == -1 ? null : _context.Resources.GetDrawable(_backgroundResourceId));
            }
        }

        public Drawable Image
        {
            get { return _imageBitmapDrawable; }
        }

        public void SetBackgroundResourceId(int id)
        {
            _backgroundResourceId = id;
        }

        public void SetBackgroundBitmap(Bitmap bitmap)
        {
            _backgroundBitmap = bitmap;
        }

        public void SetImageResourceId(int id)
        {
            _imageResourceId = id;
        }

        public void SetImageBitmap(BitmapDrawable bitmap)
        {
            _imageBitmapDrawable = bitmap;
        }

        /// <summary>
        /// Only the background counts; an image without a background still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return this._backgroundBitmap == null && this._backgroundResourceId == -1; }
        }

        public Drawable[] ToLayers()
        {
            return new[] { Background, Image };
        }

        public TransitionDrawable ToTransitionDrawable()
        {
            var transition = new TransitionDrawable(ToLayers());
            transition.CrossFadeEnabled = true;
            return transition;
        }

        /// <summary>
        /// Only drops references; the bitmaps themselves are not recycled here.
        /// </summary>
        public void Dispose()
        {
            _backgroundBitmap = null;
            _imageBitmapDrawable = null;
        }
    }
}
