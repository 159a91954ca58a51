/*
 * A list that raises collection change notifications and adds a sync context, bulk add and remove,
 * and sorting by key selector or by comparer.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Events.DataBindings
{
    public interface IObservableCollection<T> : IList<T>, IEnumerable<T>, INotifyCollectionChanged
    {
        object SyncContext { get; }

        void AddRange(IEnumerable<T> collection);
        void RemoveRange(IEnumerable<T> collection);

        void Sort(System.Func<T,System.IComparable> keySelector);

        void Sort(IComparer<T> comparer);
    }
}
