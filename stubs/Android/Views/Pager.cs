// Stand-in of the support library's ViewPager and PagerAdapter, and ViewPagerIndicator's CirclePageIndicator: the pager holds the page of its current item.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event EventHandler Changed;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position) { throw new NotSupportedException("Required method instantiateItem was not overridden"); }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { return InstantiateItem((Android.Views.View)container, position); }
        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object) { throw new NotSupportedException("Required method destroyItem was not overridden"); }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { DestroyItem((Android.Views.View)container, position, @object); }
        public virtual void StartUpdate(Android.Views.View container) { }
        public virtual void StartUpdate(ViewGroup container) { StartUpdate((Android.Views.View)container); }
        public virtual void FinishUpdate(Android.Views.View container) { }
        public virtual void FinishUpdate(ViewGroup container) { FinishUpdate((Android.Views.View)container); }
        public virtual IParcelable SaveState() { return null; }
        public virtual void RestoreState(IParcelable state, ClassLoader loader) { }

        public virtual void NotifyDataSetChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class ViewPager : ViewGroup
    {
        public interface IPageTransformer : IJavaObject
        {
            void TransformPage(Android.Views.View page, float position);
        }

        private PagerAdapter _adapter;
        private int _currentItem;
        private Java.Lang.Object _currentObject;
        private int _currentObjectPosition = -1;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IPageTransformer PageTransformer { get; private set; }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null)
                {
                    _adapter.Changed -= OnAdapterChanged;
                    DestroyCurrent();
                }
                _adapter = value;
                _currentItem = 0;
                if (_adapter != null)
                    _adapter.Changed += OnAdapterChanged;
                Populate();
            }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { SetCurrentItem(value, false); }
        }

        /// <summary>
        /// The smoothScroll flag is ignored here and the page changes at once, whereas the support
        /// ViewPager animates to the page when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0)
                return;
            item = System.Math.Max(0, System.Math.Min(item, _adapter.Count - 1));
            _currentItem = item;
            Populate();
        }

        /// <summary>
        /// The drawing-order flag is ignored here, and the transformer is only called with position
        /// 0 for a newly created page (see Populate), while the support ViewPager calls it for
        /// every attached page as it scrolls.
        /// </summary>
        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer) { PageTransformer = transformer; }

        /// <summary>
        /// Any data change destroys and re-creates the current page here without consulting
        /// GetItemPosition, unlike the support ViewPager, which by default keeps a page whose
        /// position is reported unchanged.
        /// </summary>
        private void OnAdapterChanged(object sender, EventArgs e)
        {
            DestroyCurrent();
            Populate();
        }

        private void DestroyCurrent()
        {
            if (_currentObject == null)
                return;
            _adapter.StartUpdate(this);
            _adapter.DestroyItem(this, _currentObjectPosition, _currentObject);
            _adapter.FinishUpdate(this);
            _currentObject = null;
            _currentObjectPosition = -1;
        }

        /// <summary>
        /// Only the current item's page is ever instantiated here, while the support ViewPager also
        /// keeps neighbouring pages alive, one on each side by default.
        /// </summary>
        private void Populate()
        {
            if (_adapter == null)
                return;
            if (_currentItem >= _adapter.Count)
                _currentItem = System.Math.Max(0, _adapter.Count - 1);
            if (_currentObject != null && _currentObjectPosition == _currentItem)
                return;
            DestroyCurrent();
            if (_adapter.Count == 0)
                return;
            _adapter.StartUpdate(this);
            _currentObject = _adapter.InstantiateItem(this, _currentItem);
            _currentObjectPosition = _currentItem;
            _adapter.FinishUpdate(this);
            if (PageTransformer != null)
            {
                foreach (var child in Children)
                {
                    if (_adapter.IsViewFromObject(child, _currentObject))
                        PageTransformer.TransformPage(child, 0f);
                }
            }
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class Space : Android.Views.View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    public class CirclePageIndicator : Android.Views.View
    {
        public CirclePageIndicator(Context context) : base(context) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public Android.Support.V4.View.ViewPager ViewPager { get; private set; }
        public bool Snap { get; set; }

        public void SetViewPager(Android.Support.V4.View.ViewPager view) { ViewPager = view; }
        public void SetViewPager(Android.Support.V4.View.ViewPager view, int initialPosition) { ViewPager = view; view.CurrentItem = initialPosition; }
        public void SetCurrentItem(int item) { if (ViewPager != null) ViewPager.CurrentItem = item; }
        /// <summary>
        /// This does nothing here, whereas the library's indicator redraws itself when this is
        /// called.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }
}
