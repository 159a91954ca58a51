/*
 * Lets a ViewPager show bound pages by wrapping an MvvmCross list adapter. Item data, counts and
 * bound views all come from the inner adapter, and the pager methods place those views into the
 * pager. Each page is created fresh through GetView without a convert view, added to the pager's
 * container, and used directly as the page key object. When a page leaves, its view is removed
 * from its parent and its image is cleared. Pager state is neither saved nor restored.
 */
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Java.Lang;
using Android.OS;
using Android.Views;
using Android.Content;

namespace Events.Android.Controls.Adapters
{
    public sealed class ImagesPageAdapter : global::Android.Support.V4.View.PagerAdapter, IMvxAdapter
    {
        #region Fields

        /// <summary>
        /// The inner adapter owns the items source, the templates and the binding context; every
        /// list-adapter member here forwards to it.
        /// </summary>
        private readonly MvxAdapter _mvxAdapter;

        #endregion

        #region Constructors

        public ImagesPageAdapter(Context context)
        {
            _mvxAdapter = new MvxAdapter(context);
        }

        public ImagesPageAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            _mvxAdapter = new MvxAdapter(context, bindingContext);
        }

        #endregion

        #region Override Pager Adapter members

        /// <summary>
        /// InstantiateItem returns the page view itself, so a page matches its key only when the
        /// key is that same view.
        /// </summary>
        public override bool IsViewFromObject(View view, Object @object)
        {
            return view.Equals(@object);
        }

        public override Object InstantiateItem(View container, int position)
        {
            // The older View-based overload forwards to the ViewGroup one, so the container is
            // expected to be a ViewGroup.
            return InstantiateItem(container as ViewGroup, position);
        }

        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            // No convert view is passed, so pages are never recycled; each call inflates and binds
            // a new view.
            View v = GetView(position, null, null);
            // A view can have only one parent, so it is detached from any earlier one before it is
            // added.
            if (v.Parent != null)
                (v.Parent as ViewGroup).RemoveView(v);
            container.AddView(v);
            return v;
        }

        public override void DestroyItem(View container, int position, Object @object)
        {
            View v = @object as View;
            DestroyItem(v);
        }
        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            View v = @object as View;
            DestroyItem(v);
        }

        /// <summary>
        /// Both DestroyItem overloads share this. The key object is the page view, so it is removed
        /// from its own parent rather than from the container argument.
        /// </summary>
        static void DestroyItem(View v)
        {
            ViewGroup vg = (ViewGroup) v.Parent;
            vg.RemoveView(v);
            //Cleaning up for aggressive memory management
            CustomImageView img = v.FindViewById<CustomImageView>(0x7f070071);
            img.SetImageDrawable(null);
        }

        public override void FinishUpdate(View container)
        {
            
        }

        public override void RestoreState(IParcelable state, ClassLoader loader)
        {
            
        }

        /// <summary>
        /// Returning null saves no adapter state, which matches RestoreState ignoring its input.
        /// </summary>
        public override IParcelable SaveState()
        {
            return null;
        }

        public override void StartUpdate(View container)
        {
            
        }

        #endregion

        #region IMVxAdapter implementation

        #region IMvxAdapter implementation

        public Java.Lang.Object GetItem(int position)
        {
            return _mvxAdapter.GetItem(position);
        }

        public long GetItemId(int position)
        {
            return _mvxAdapter.GetItemId(position);
        }

        public int GetItemViewType(int position)
        {
            return _mvxAdapter.GetItemViewType(position);
        }

        public View GetView(int position, View convertView, ViewGroup parent)
        {
            return _mvxAdapter.GetView(position, convertView, parent);
        }

        /// <summary>
        /// The page count is the inner adapter's item count, so a change of ItemsSource needs
        /// NotifyDataSetChanged on this adapter before the pager sees it.
        /// </summary>
        public override int Count
        {
            get { return _mvxAdapter.Count; }
        }

        public bool HasStableIds
        {
            get { return _mvxAdapter.HasStableIds; }
        }

        public bool IsEmpty
        {
            get { return _mvxAdapter.IsEmpty; }
        }

        public int ViewTypeCount
        {
            get { return _mvxAdapter.ViewTypeCount; }
        }

        #endregion

        #region ISpinnerAdapter implementation
        public View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return _mvxAdapter.GetDropDownView(position, convertView, parent);
        }
        #endregion

        #region IListAdapter implementation
        public bool AreAllItemsEnabled()
        {
            return _mvxAdapter.AreAllItemsEnabled();
        }

        public bool IsEnabled(int position)
        {
            return _mvxAdapter.IsEnabled(position);
        }
        #endregion
        #endregion

        #region IMvxAdapter implementation

        public object GetRawItem(int position)
        {
            return _mvxAdapter.GetRawItem(position);
        }

        public int GetPosition(object value)
        {
            return _mvxAdapter.GetPosition(value);
        }

        public int SimpleViewLayoutId
        {
            get { return _mvxAdapter.SimpleViewLayoutId; }
            set { _mvxAdapter.SimpleViewLayoutId = value; }
        }

        /// <summary>
        /// Setting the source reaches only the inner adapter; the pager is not notified here.
        /// </summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get { return _mvxAdapter.ItemsSource; }
            set { _mvxAdapter.ItemsSource = value; }
        }

        public int ItemTemplateId
        {
            get { return _mvxAdapter.ItemTemplateId; }
            set { _mvxAdapter.ItemTemplateId = value; }
        }

        public int DropDownItemTemplateId
        {
            get { return _mvxAdapter.DropDownItemTemplateId; }
            set { _mvxAdapter.DropDownItemTemplateId = value; }
        }

        #endregion
    }
}
