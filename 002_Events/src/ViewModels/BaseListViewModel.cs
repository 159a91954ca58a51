/*
 * Base view model holding an observable list that is filled from a LoadData delegate during
 * construction. Subclasses choose, by overriding IsAsync, whether loading runs inline or on a
 * background task. They also receive OnDataAdded and OnDataRemoved hooks, driven by the
 * collection's change events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Events.DataBindings;

namespace Events.ViewModels
{
    public abstract class BaseListViewModel<T> : BaseViewModel
    {
   		public delegate IEnumerable<T> LoadData();

		private readonly IObservableCollection<T> _items;

        public BaseListViewModel(LoadData data)
        {
            _items = new SimpleObservableCollection<T>();
			// Subscribing before loading lets items added during construction reach OnDataAdded.
			// IsAsync and these hooks run from the base constructor, so overrides must not rely on
			// state that the subclass constructor sets.
			Items.CollectionChanged += Items_CollectionChanged;
            if (IsAsync())
            {
                var task = Task.Factory.StartNew(() =>   
                {
                	try
                    {
						// Any exception from data() or its enumeration is swallowed, and the items
						// already added stay in the list.
						var items = data();
						foreach (T item in items)
						{
							var localItem = item;
							// Each item is added on the main thread as it is enumerated; the local
							// copy gives each lambda its own item.
							InvokeOnMainThread(() => Items.Add(localItem));
						}
                    }
                    catch (Exception)
                    {
                    }
                });
				// Runs after the background load ends, whether it succeeded or not, and raises a
				// change notification for Items.
				task.ContinueWith(t =>
				{
					InvokeOnMainThread(() => RaisePropertyChanged(() => Items));
				});
            }
            else
            {
                // The inline path enumerates on the constructor's thread, and exceptions reach the
                // caller.
                foreach (T item in data())
                {
                    Items.Add(item);
                }
            }
        }

        void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove reach the hooks; Replace, Move and Reset actions are ignored.
            switch (e.Action)
            {
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
				OnDataAdded(e.NewItems.Cast<T>());
				break;
			case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
				OnDataRemoved(e.OldItems.Cast<T>());
				break;
            }
        }



        public virtual IObservableCollection<T> Items
        {
            get { return _items; }
        }

        protected virtual Boolean IsAsync()
		{
			return false;
		} 

        protected virtual void OnDataAdded(IEnumerable<T> data)
        {
        }

		protected virtual void OnDataRemoved(IEnumerable<T> data)
		{
		}
    }
}
