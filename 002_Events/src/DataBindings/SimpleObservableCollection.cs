/*
 * Observable collection with bulk add and remove and two in-place quicksorts. Each helper works
 * through the base indexer, Add and Remove, so every element change raises its own change
 * notification rather than one batch event. SyncContext is only exposed as an object for callers
 * to lock on; this class never locks it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Events.DataBindings
{
    public class SimpleObservableCollection<T> : ObservableCollection<T>, IObservableCollection<T>
    {
        private object _syncContext = new object();

        public SimpleObservableCollection(List<T> source) : base(source) { }

        public SimpleObservableCollection(IEnumerable<T> source) : base(source) { }

        public SimpleObservableCollection() : base() { }

        public object SyncContext
        {
            get { return _syncContext; }
            set { _syncContext = value; }
        }

        /*----------------------------------------------------------------------*/
        public void AddRange (IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                this.Add(item);
            }
        }

        /*----------------------------------------------------------------------*/
        public void RemoveRange(IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                // Remove drops only the first equal element for each item and ignores items that
                // are not present.
                this.Remove(item);
            }
        }

        /*----------------------------------------------------------------------*/
        public void Sort(IComparer<T> comparer)
        {
            // An empty or one-element collection returns at once, because right is -1 or 0 and so
            // never exceeds left.
            QuickSort(comparer, 0, Count-1);
        }

        /*----------------------------------------------------------------------*/
        private void QuickSort(IComparer<T> comparer, int left, int right)
        {
            // Hoare-style partition around the middle element: i skips smaller items, j skips
            // larger ones, and out-of-place pairs swap until the two cross. Example: 3,1,2 with
            // pivot 1 swaps to 1,3,2, then sorting positions 1 and 2 gives 1,2,3.
            if (left >= right)
                return;
            int i = left, j = right;
            // The pivot value is read once before any swaps, so moving its slot does not change
            // the comparisons. The scans stop at elements equal to it, which keeps i and j inside
            // the range.
            T opt = this[(left + right) / 2];
            while(i<=j)
            {
                while (comparer.Compare(this[i], opt) < 0)
                    i++;
                while (comparer.Compare(this[j], opt) > 0)
                    j--;
                if( i <= j)
                {
                    T tmp = this[i];
                    this[i] = this[j];
                    this[j] = tmp;
                    i++;
                    j--;
                }
            }
            if( left < j)
                QuickSort(comparer, left, j);
            if( i < right)
                QuickSort(comparer, i, right);
        }

        /*----------------------------------------------------------------------*/
        public void Sort(Func<T, IComparable> keySelector)
        {
            QuickSort(keySelector, 0, Count - 1);
        }

        /*----------------------------------------------------------------------*/
        private void QuickSort(Func<T, IComparable> keySelector, int left, int right)
        {
            // Recurses on both sides of the pivot's final index, and excludes that index because
            // it is already in place.
            if(left < right)
            {
                int p = Partition(keySelector, left, right);
                QuickSort(keySelector, left, p - 1);
                QuickSort(keySelector, p + 1, right);
            }
        }

        /*----------------------------------------------------------------------*/
        private int Partition(Func<T, IComparable> keySelector, int left, int right)
        {
            // Lomuto partition: the last element is the pivot, items with keys not above it move
            // to the front, and the pivot ends at j. Example: keys 4,1,3 give 1,3,4 and return 1.
            T pivot = this[right];
            IComparable pivValue = keySelector.Invoke(pivot);
            int j = left;
            for(int i = left; i < right; i++)
            {
                // The key selector runs on each comparison, so it is called many times per
                // element. Equal keys go to the left side.
                if(keySelector.Invoke(this[i]).CompareTo(pivValue) <= 0)
                {
                    T tmp = this[i];
                    this[i] = this[j];
                    this[j] = tmp;
                    j++;
                }
            }
            // Two writes instead of a swap: the pivot's slot gets the element at j, then the saved
            // pivot fills j.
            this[right] = this[j];
            this[j] = pivot;
            return j;
        }

    }

}
