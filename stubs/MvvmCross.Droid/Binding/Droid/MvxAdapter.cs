// Stand-in of MvvmCross's list adapters: rows are inflated from the item template and bound to their item; collection changes refresh the list.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Droid;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public interface IMvxAdapter
    {
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        int DropDownItemTemplateId { get; set; }
        int SimpleViewLayoutId { get; set; }
        int Count { get; }
        object GetRawItem(int position);
        int GetPosition(object value);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IMvxAdapterWithChangedEvent : IMvxAdapter
    {
        event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;
    }

    // Reads MvvmCross attributes (local:MvxBind, local:MvxItemTemplate) from a view's attribute set.
    public static class MvxAttributeHelpers
    {
        public static string ReadAttribute(IAttributeSet attrs, string localName)
        {
            if (attrs == null)
                return null;
            for (var i = 0; i < attrs.AttributeCount; i++)
            {
                var name = attrs.GetAttributeName(i);
                if (name == localName || name.EndsWith(":" + localName))
                    return attrs.GetAttributeValue(i);
            }
            return null;
        }

        public static int ReadListItemTemplateId(Context context, IAttributeSet attrs)
        {
            return ReadLayoutId(context, ReadAttribute(attrs, "MvxItemTemplate"));
        }

        public static int ReadDropDownListItemTemplateId(Context context, IAttributeSet attrs)
        {
            return ReadLayoutId(context, ReadAttribute(attrs, "MvxDropDownItemTemplate"));
        }

        // "@layout/name" through the device's resources; "@123" or "123" is the id itself.
        private static int ReadLayoutId(Context context, string value)
        {
            int id;
            if (string.IsNullOrEmpty(value))
                return 0;
            if (int.TryParse(value.TrimStart('@'), out id))
                return id;
            return context.Resources.GetIdentifier(value, "layout", context.PackageName);
        }
    }

    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        private readonly Context _context;
        private IEnumerable _itemsSource;

        public MvxAdapter(Context context)
            : this(context, MvxBindingContextStackRegistration<IMvxAndroidBindingContext>.Current)
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            _context = context;
            BindingContext = bindingContext;
        }

        protected Context Context { get { return _context; } }

        protected IMvxAndroidBindingContext BindingContext { get; private set; }

        public int SimpleViewLayoutId { get; set; }

        public int ItemTemplateId { get; set; }

        public int DropDownItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (ReferenceEquals(_itemsSource, value))
                return;
            var oldObservable = _itemsSource as INotifyCollectionChanged;
            if (oldObservable != null)
                oldObservable.CollectionChanged -= OnItemsSourceCollectionChanged;
            _itemsSource = value;
            var newObservable = _itemsSource as INotifyCollectionChanged;
            if (newObservable != null)
                newObservable.CollectionChanged += OnItemsSourceCollectionChanged;
            NotifyDataSetChanged();
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            MvxBinding.OnUiThread(() => NotifyDataSetChanged(e));
        }

        public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return _itemsSource == null ? 0 : _itemsSource.Cast<object>().Count(); }
        }

        public object GetRawItem(int position)
        {
            if (_itemsSource == null)
                return null;
            var list = _itemsSource as IList;
            return list != null ? list[position] : _itemsSource.Cast<object>().ElementAt(position);
        }

        public int GetPosition(object value)
        {
            if (_itemsSource == null)
                return -1;
            var index = 0;
            foreach (var item in _itemsSource)
            {
                if (Equals(item, value))
                    return index;
                index++;
            }
            return -1;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new MvxJavaContainer(GetRawItem(position));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent, ItemTemplateId);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent, DropDownItemTemplateId != 0 ? DropDownItemTemplateId : ItemTemplateId);
        }

        protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            if (_itemsSource == null)
                return null;
            return GetBindableView(convertView, GetRawItem(position), templateId);
        }

        // A row from the template bound to its item; a recycled row of the same template only changes its item.
        protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
        {
            // With no template, this stub builds a plain TextView showing the item's ToString and
            // ignores SimpleViewLayoutId. MvvmCross instead inflates the layout named by
            // SimpleViewLayoutId and sets the item's text on it.
            if (templateId == 0)
                return new TextView(_context) { Text = dataContext == null ? string.Empty : dataContext.ToString() };
            var row = convertView as MvxListItemView;
            if (row != null && row.TemplateId == templateId)
            {
                row.DataContext = dataContext;
                return row;
            }
            return new MvxListItemView(_context, BindingContext == null ? null : BindingContext.LayoutInflater, dataContext, templateId);
        }
    }

    public class MvxAdapterWithChangedEvent : MvxAdapter, IMvxAdapterWithChangedEvent
    {
        public MvxAdapterWithChangedEvent(Context context)
            : base(context)
        {
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;

        public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            base.NotifyDataSetChanged(e);
            var handler = DataSetChanged;
            if (handler != null)
                handler(this, e);
        }
    }

    // One row: a frame holding the template's views, with its own binding context whose data context is the item.
    public class MvxListItemView : FrameLayout, IMvxBindingContextOwner
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        public MvxListItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
            : base(context)
        {
            TemplateId = templateId;
            _bindingContext = new MvxAndroidBindingContext(context, layoutInflater, dataContext);
            _bindingContext.BindingInflate(templateId, this);
        }

        public int TemplateId { get; private set; }

        /// <summary>
        /// Setting the binding context does nothing in this stub, while MvvmCross's list item view
        /// throws because its binding context is read-only.
        /// </summary>
        public IMvxBindingContext BindingContext
        {
            get { return _bindingContext; }
            set { }
        }

        public object DataContext
        {
            get { return _bindingContext.DataContext; }
            set { _bindingContext.DataContext = value; }
        }
    }
}
