/*
 * Provides a ViewPager whose pages come from an ImagesPageAdapter and can be driven by MvvmCross
 * bindings. The constructor reads the item template from the layout attributes, then installs the
 * adapter and a zoom-out page transformer. ItemsSource and ItemTemplateId pass straight through to
 * that adapter.
 */
using System.Collections;

using Android.Util;
using Android.Content;
using Android.Support.V4.View;

using Cirrious.MvvmCross.Binding.Attributes;
using Cirrious.MvvmCross.Binding.Droid.Views;

using Events.Android.Controls.Adapters;
using Events.Android.Controls.Anumations;
using Android.Views;

namespace Events.Android.Controls
{
    public sealed class BindableImageViewPager : ViewPager
    {
        #region Constructors

        public BindableImageViewPager(Context context, IAttributeSet attrs)
            : this(context, attrs, new ImagesPageAdapter(context))
        {
        }

        public BindableImageViewPager(Context context, IAttributeSet attrs, ImagesPageAdapter adapter)
            : base(context, attrs)
        {
            if (adapter == null)
                return;
            var itemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(context, attrs);
            adapter.ItemTemplateId = itemTemplateId;
            Adapter = adapter;
            // The first argument makes the pager draw pages from last to first while the
            // transformer runs.
            SetPageTransformer(true, new ZoomOutPageTransformer());
        }

        #endregion

        public ImagesPageAdapter Adapter
        {
            get
            {
                return base.Adapter as ImagesPageAdapter;
            }
            set
            {
                var old = Adapter;
                // A null adapter is ignored, and the current one stays.
                if (value == null)
                    return;

                // A replacement adapter inherits the old adapter's items and template, so bound
                // content survives the swap.
                if (old != null)
                {
                    value.ItemsSource = old.ItemsSource;
                    value.ItemTemplateId = old.ItemTemplateId;
                }

                base.Adapter = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
        }

        #region MvxPageViewControl

        /// <summary>
        /// The binding layer resets this to null when bindings are cleared.
        /// </summary>
        [MvxSetToNullAfterBinding]
        public IEnumerable ItemsSource
        {
            get
            {
                return Adapter.ItemsSource;
            }
            set
            {
                Adapter.ItemsSource = value;
                // The pager must be told that the page count may have changed, or it will not show
                // the new items.
                Adapter.NotifyDataSetChanged();
            }
        }

        public int ItemTemplateId
        {
            get
            {
                return Adapter.ItemTemplateId;
            }
            set
            {
                Adapter.ItemTemplateId = value;
            }
        }

        #endregion
    }
}
