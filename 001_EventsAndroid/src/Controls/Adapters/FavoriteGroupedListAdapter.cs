/*
 * Shows favorite reports as one flat list split into day sections. When a source is bound, its
 * items are not read; the rows come from the view model's day dates and per-day report lists, with
 * each day header placed before its reports. Report rows and day header rows are told apart by
 * item type, which picks the layout and feeds the cached list of header positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;

using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

using Events.DataBindings;
using Events.ViewModels;

namespace Events.Android.Controls.Adapters
{
    internal class FavoriteGroupedListAdapter : MvxAdapter
    {
        FavoritesListViewModel viewModel;

        public FavoriteGroupedListAdapter(Context context, IMvxAndroidBindingContext bindingContext, FavoritesListViewModel viewModel)
            : base(context, bindingContext)
        {
            this.viewModel = viewModel;
        }

        protected override void SetItemsSource(System.Collections.IEnumerable list)
        {
            var collection = list as IObservableCollection<FavoriteReportViewModel>;
            // Cleared first so the header positions are rebuilt lazily from the new rows on the
            // next read.
            SectionsPositions = null;
            // A null source, or one that is not an observable collection of favorite reports,
            // empties the list.
            if (collection == null)
            {
                base.SetItemsSource(null);
                return;
            }

            var items = new List<object>();
            var dayDates = viewModel.dayDates;
            var cells = viewModel.cells;
            // Example: dates [d1, d2] with cells [[a, b], [c]] give rows d1, a, b, d2, c, so cells
            // needs one entry for each date.
            for (int i = 0; i < dayDates.Count(); i++)
            {
                items.Add(dayDates[i]);
                items.AddRange(cells[i]);
            }

            base.SetItemsSource(items);
        }

        private List<int> _sectionsPositions;

        public List<int> SectionsPositions 
        { 
            get
            {
                if (_sectionsPositions == null)
                {
                    _sectionsPositions = GetSectionsPositions();
                }
                return _sectionsPositions;
            }
            private set
            {
                _sectionsPositions = value;
            }
        }

        private List<int> GetSectionsPositions()
        {
            var sectionsPositions = new List<int>();
            // Continuing the example, rows d1, a, b, d2, c yield header positions [0, 3].
            for (int i = 0; i < Count; i++)
            {
                var type = GetItemViewType(i);
                // Type 1 is ViewTypes.daySection.
                if ((int) type == 1)
                    sectionsPositions.Add(i);
            }
            return sectionsPositions;    
        }

        public enum ViewTypes { report, daySection};
        public override int GetItemViewType(int position)
        {
            var rawItem = GetRawItem(position);
            if (rawItem is FavoriteReportViewModel)
                return (int)ViewTypes.report;
            return (int)ViewTypes.daySection;
        }
        public override int ViewTypeCount
        {
            get
            {
                return 2;
            }
        }
        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {          
            // The template id passed in is not used; the layout is chosen from the item's type
            // instead.
            var view = base.GetBindableView(convertView, dataContext, dataContext is FavoriteReportViewModel
                                                                          ? Resource.Layout.layout_favorite_report
                                                                          : Resource.Layout.layout_favorite_report_day_divider);

            if (dataContext is FavoriteReportViewModel)
            {
                view.FindViewById<CustomImageView>(Resource.Id.img_favorite_report).RequestLayout(true);
            }

            return view;
        }
    }
}
