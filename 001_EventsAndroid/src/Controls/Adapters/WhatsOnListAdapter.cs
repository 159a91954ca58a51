/*
 * Flattens the view model's sections and their report cells into one list for an MvvmCross
 * adapter, then picks a row type and layout for each item. Each section object is followed by its
 * own reports, so the incoming items source only decides whether anything is shown. Reports with
 * the calendar event style use the common-event layout, other reports use the report layout, and
 * everything else is a section header. Section positions are derived from the row types and cached
 * until the next items source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.ViewModels;
using Events.Data.Domain;

namespace Events.Android.Controls.Adapters
{
    class WhatsOnListAdapter : MvxAdapter
    {
        public enum ViewTypes
        {
            report = 0,
            section = 1,
            commonEvent = 2
        }

        WhatsOnListViewModel viewModel;

        public WhatsOnListAdapter(Context context, IMvxAndroidBindingContext bindingContext, WhatsOnListViewModel viewModel) : base(context, bindingContext)
        {
            this.viewModel = viewModel;
        }

        protected override void SetItemsSource(IEnumerable list)
        {
            _sectionsPositions = null;
            var toShow = list as IObservableCollection<FavoriteReportViewModel>;
            // Any source that is not an observable collection of report view models clears the
            // list.
            if (toShow == null)
            {
                base.SetItemsSource(null);
                return;
            }
            var sections = new List<object>();

            var sectionsArr = viewModel.Sections;
            var reportsArr = viewModel.cells;
            // Sections and cells are parallel arrays: cells[i] holds the reports under
            // Sections[i], so cells needs at least as many entries as Sections. For Sections [A,
            // B] and cells [[r1, r2], [r3]], the list becomes [A, r1, r2, B, r3].
            for (int i = 0; i < sectionsArr.Length; i++)
            {
                sections.Add(sectionsArr[i]);
                sections.AddRange(reportsArr[i]);
            }
            base.SetItemsSource(sections);
        }

        List<int> _sectionsPositions;
        public List<int> SectionsPositions
        {
            get
            {
                // Computed once per items source; reset whenever the items source is set.
                if (_sectionsPositions == null) 
                {
                    _sectionsPositions = GetSectionsPositions();
                }
                return _sectionsPositions;
            }
            private set {
                _sectionsPositions = value;
            }
        }
    
        /// <summary>
        /// Scans every row and keeps the section rows, so the list [A, r1, r2, B, r3] gives [0, 3].
        /// </summary>
        private List<int> GetSectionsPositions()
        {
            List<int> result = new List<int> ();
            for (int i = 0; i < Count; i++) 
            {
                Int32 type = GetItemViewType (i);
                if (type == (int)ViewTypes.section)
                    result.Add(i);
            }
            return result;
        }

        public override int GetItemViewType(int position)
        {
            object viewModel = GetRawItem(position);

            if (viewModel is FavoriteReportViewModel)
            {
				EventStyle style = (viewModel as FavoriteReportViewModel).EventEntity.Style;

                if (style == EventStyle.calendar)
                {
					return (int)ViewTypes.commonEvent;
                }

                return (int)ViewTypes.report;
            }

            // Results stay within 0..2, below ViewTypeCount, as Android requires.
            return (int)ViewTypes.section;
        }

        public override int ViewTypeCount
        {
            get
            {
                // Counts the enum's names, which is 3 here, so a new ViewTypes member raises the
                // count by itself.
                return Enum.GetNames(typeof(ViewTypes)).Length;
            }
        }
        

        /// <summary>
        /// Picks the layout by the same rule as GetItemViewType and ignores templateId. The two
        /// must agree so that a recycled convertView always matches its row type.
        /// </summary>
        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {
            int resource;

            if (dataContext is FavoriteReportViewModel) {

                EventStyle style = (dataContext as FavoriteReportViewModel).EventEntity.Style;
                if (style == EventStyle.calendar)
                {
                    resource = Resource.Layout.ItemWhatsOnCommonEvent;
                }
                else
                {
                    resource = Resource.Layout.ItemWhatsOnReport;
                }
            }
            else
            {
                resource = Resource.Layout.ItemWhatsOnSection;
            }
            return base.GetBindableView(convertView, dataContext, resource);
        }

    }
}
