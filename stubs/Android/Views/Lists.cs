// Stand-in of Android's adapter views (ListView, Spinner) and adapters: rows are made through the adapter's GetView when the host asks for them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public interface ISectionIndexer : IJavaObject
    {
        int GetPositionForSection(int section);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        private readonly List<DataSetObserver> _observers = new List<DataSetObserver>();

        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool HasStableIds { get { return false; } }
        public virtual bool IsEmpty { get { return Count == 0; } }
        public virtual int ViewTypeCount { get { return 1; } }
        public virtual int GetItemViewType(int position) { return 0; }
        public virtual bool AreAllItemsEnabled() { return true; }
        public virtual bool IsEnabled(int position) { return true; }
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) { return GetView(position, convertView, parent); }
        public virtual void RegisterDataSetObserver(DataSetObserver observer) { _observers.Add(observer); }
        public virtual void UnregisterDataSetObserver(DataSetObserver observer) { _observers.Remove(observer); }

        public virtual void NotifyDataSetChanged()
        {
            foreach (var observer in _observers.ToArray())
                observer.OnChanged();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) { return this[position] as Java.Lang.Object; }
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public const int InvalidPosition = -1;

        private int _selectedPosition = InvalidPosition;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public abstract IAdapter RawAdapter { get; }
        public int Count { get { return RawAdapter == null ? 0 : RawAdapter.Count; } }
        public bool RowsMade { get; private set; }
        public virtual int FirstVisiblePosition { get; protected set; }
        /// <summary>
        /// Always the last adapter item here, because every row is made; Android reports the last
        /// row actually on screen.
        /// </summary>
        public virtual int LastVisiblePosition { get { return Count - 1; } }
        public virtual int SelectedItemPosition { get { return _selectedPosition; } }

        public Java.Lang.Object GetItemAtPosition(int position) { return RawAdapter == null || position < 0 ? null : RawAdapter.GetItem(position); }
        public long GetItemIdAtPosition(int position) { return RawAdapter == null || position < 0 ? long.MinValue : RawAdapter.GetItemId(position); }

        public int GetPositionForView(View view)
        {
            for (View v = view; v != null; v = v.Parent as View)
            {
                if (v.Parent == this)
                    return IndexOfChild(v);
            }
            return InvalidPosition;
        }

        public virtual void SetSelection(int position)
        {
            _selectedPosition = position;
            FirstVisiblePosition = Math.Max(0, Math.Min(position, Math.Max(0, Count - 1)));
            // ItemSelected fires at once here, even when the position has not changed, and with a
            // null view. Android posts the event after layout, only on a change, and passes the
            // selected row's view.
            if (ItemSelected != null && position >= 0 && position < Count)
                ItemSelected(this, new ItemSelectedEventArgs(this, null, position, GetItemIdAtPosition(position)));
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
                return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public virtual bool PerformItemLongClick(View view, int position, long id)
        {
            if (ItemLongClick == null)
                return false;
            var args = new ItemLongClickEventArgs(true, this, view, position, id);
            ItemLongClick(this, args);
            return args.Handled;
        }

        public bool HasItemClickHandler { get { return ItemClick != null; } }
        public bool HasItemLongClickHandler { get { return ItemLongClick != null; } }

        /// Makes one row for each adapter item through GetView and puts them in as children; the host calls it before reading the rows.
        public virtual void MakeRows()
        {
            RemoveAllViews();
            RowsMade = true;
            var adapter = RawAdapter;
            if (adapter == null)
                return;
            for (var position = 0; position < adapter.Count; position++)
            {
                // convertView is always null, so no row is reused, and every item gets a row at
                // once. Android's ListView builds only the visible rows and passes recycled rows
                // back to GetView.
                var row = adapter.GetView(position, null, this);
                if (row != null)
                    AddView(row);
            }
        }

        protected void OnAdapterChanged()
        {
            if (RowsMade)
                MakeRows();
        }

        internal sealed class AdapterObserver : DataSetObserver
        {
            private readonly AdapterView _owner;
            public AdapterObserver(AdapterView owner) { _owner = owner; }
            public override void OnChanged() { _owner.OnAdapterChanged(); }
            public override void OnInvalidated() { _owner.OnAdapterChanged(); }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        private T _adapter;
        private AdapterObserver _observer;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override IAdapter RawAdapter { get { return _adapter; } }

        public virtual T Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null && _observer != null)
                    _adapter.UnregisterDataSetObserver(_observer);
                _adapter = value;
                if (_adapter != null)
                    _adapter.RegisterDataSetObserver(_observer ?? (_observer = new AdapterObserver(this)));
                OnAdapterChanged();
            }
        }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, int viewType) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount) { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
            public AbsListView View { get; private set; }
            public int FirstVisibleItem { get; private set; }
            public int VisibleItemCount { get; private set; }
            public int TotalItemCount { get; private set; }
        }

        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ScrollEventArgs> Scroll;

        /// <summary>
        /// y is ignored in this stub; Android places the item y pixels below the list's top edge.
        /// </summary>
        public void SetSelectionFromTop(int position, int y)
        {
            SetSelection(position);
            RaiseScroll();
        }

        public override void SetSelection(int position)
        {
            base.SetSelection(position);
            RaiseScroll();
        }

        private void RaiseScroll()
        {
            if (Scroll != null)
                Scroll(this, new ScrollEventArgs(this, FirstVisiblePosition, Math.Max(0, Count - FirstVisiblePosition), Count));
        }
    }

    public class ListView : AbsListView
    {
        private readonly List<View> _headers = new List<View>();
        private readonly List<View> _footers = new List<View>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Headers and footers become extra children but are not counted in Count here; Android
        /// wraps the adapter so its count includes them.
        /// </summary>
        public void AddHeaderView(View v) { _headers.Add(v); OnAdapterChanged(); }
        public void AddFooterView(View v) { _footers.Add(v); OnAdapterChanged(); }

        public override void MakeRows()
        {
            base.MakeRows();
            for (var i = 0; i < _headers.Count; i++)
            {
                if (_headers[i].Parent == null)
                    AddView(_headers[i], i);
            }
            foreach (var footer in _footers)
            {
                if (footer.Parent == null)
                    AddView(footer);
            }
        }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AbsSpinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Java.Lang.Object SelectedItem { get { return GetItemAtPosition(SelectedItemPosition); } }
    }

    /// <summary>
    /// Spinner inherits MakeRows, which makes a child for every item. Android's Spinner shows only
    /// the selected item's view and lists the items in a drop-down or dialog.
    /// </summary>
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override bool PerformItemClick(View view, int position, long id)
        {
            SetSelection(position);
            return true;
        }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}
