/*
 * Feeds time-table item view models to an MvvmCross list adapter and sizes each row by the time
 * span it covers. The ItemsSource setter moves the collection-changed subscription from the old
 * source to the new one, so edits to an observable source refresh the list. GetView reads the item
 * under the collection's sync object and lets the base class build the view through
 * GetBindableView, which picks a separator or default layout. It then sets the row height from the
 * time curvature service. GetEventPositionForMinutesSinceStart maps a minute offset from the first
 * item's start to a row index and a pixel offset.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.Services.TimeCurvature;
using Events.ViewModels;

namespace Events.Android.Controls.Adapters
{
    public sealed class TimeTableAdapter : MvxAdapterWithChangedEvent
    {
        private const String Tag = "TimeTableAdapter";

        /// <summary>
        /// Resolved from the MvvmCross container when the adapter is constructed, so the service
        /// must be registered before any adapter is created.
        /// </summary>
        private readonly ITimeCurvatureService _timeCurvatureService = Mvx.Resolve<ITimeCurvatureService>();

        public TimeTableAdapter(LocationEntity location, Context context, Handler handler) : base(context)
        {
        }

        public new IEnumerable<TimeTableItemViewModel> ItemsSource
        {
            get
            {
                return base.ItemsSource as IEnumerable<TimeTableItemViewModel>;
            }

            set
            {
                // Detaching from the outgoing collection first stops a replaced collection from
                // still calling NotifyDataSetChanged on this adapter; removal works with a new
                // delegate instance because delegates compare by target and method.
                if(base.ItemsSource is IObservableCollection<TimeTableItemViewModel>)
                {
                    (base.ItemsSource as IObservableCollection<TimeTableItemViewModel>)
                        .CollectionChanged -= new NotifyCollectionChangedEventHandler(TimeTableAdapter_CollectionChanged);
                }
                base.ItemsSource = value;
                IObservableCollection<TimeTableItemViewModel> observableSource =
                    base.ItemsSource as IObservableCollection<TimeTableItemViewModel>;
                // A source that is not observable is accepted but gets no change subscription.
                if(observableSource != null)
                {
                    observableSource
                        .CollectionChanged += new NotifyCollectionChangedEventHandler(TimeTableAdapter_CollectionChanged);
                }
            }
        }

        private IObservableCollection<TimeTableItemViewModel> ObservableItemSource
        {
            get { return ItemsSource as IObservableCollection<TimeTableItemViewModel>; }
        }

        private void TimeTableAdapter_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged(e);
        }

        public override int GetItemViewType(int position)
        {
            // Needed to replace ItemTemplateSelector
            TimeTableItemViewModel vm = GetRawItem(position) as TimeTableItemViewModel;

            return 1;
        }

        /// <summary>
        /// Reports one view type per name in the ItemType enum, which is the range Android expects
        /// GetItemViewType results to fall in when recycling views.
        /// </summary>
        public override int ViewTypeCount
        {
            get { return Enum.GetNames(typeof (TimeTableItemViewModel.ItemType)).Length; }
        }

        protected override View GetBindableView(View convertView, Object dataContext,
            int templateId)
        {
            // Needed to replace ItemTemplateSelector
            TimeTableItemViewModel vm = dataContext as TimeTableItemViewModel;

            // The incoming templateId is overridden: separator items use the separator layout, and
            // everything else, including a null data context, uses the default layout.
            if (vm != null && vm.EventType == TimeTableItemViewModel.ItemType.Separator)
            {
                templateId = Resource.Layout.timetable_separator;
            }
            else
            {
                templateId = Resource.Layout.timetable_default;
            }

            // A binding or inflation failure is logged and replaced by an empty View, so one bad
            // row does not stop the list from rendering.
            try
            {
                return base.GetBindableView(convertView, dataContext, templateId);
            }
            catch (Exception ex)
            {
                Log.Error(Tag, "Failed to create view: {0}", ex.Message);
                return new View(Context);
            }
        }

        protected override View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            // Needed to replace RefreshModelOnLayout
            TimeTableItemViewModel viewModelItem;
            // The item is read while holding the observable collection's SyncContext, or this
            // adapter when the source is not observable.
            lock (ObservableItemSource != null ? (object) ObservableItemSource.SyncContext : this)
            {
                viewModelItem = GetRawItem(position) as TimeTableItemViewModel;
            }
            View result = base.GetView(position, convertView, parent, templateId);
            // Height is applied after the base class has produced or recycled the view, so a
            // recycled row gets the height of its new item.
            int itemHeight = CalculateItemHeight(viewModelItem);
            SetHeight(result, itemHeight);

            return result;
        }

        /// <summary>
        /// The service converts the start-to-end span into pixels using the shared
        /// pixels-per-minute density, and the result is truncated to whole pixels.
        /// </summary>
        private int CalculateItemHeight(TimeTableItemViewModel vm)
        {
            return (int) _timeCurvatureService.CalculateHeightInPixels(vm.StartTime,
                vm.EndTime,
                DimensionCalculator.Instance.PixelsInMinute);
        }

        private static void SetHeight(View v, int height)
        {
            // When the view has no layout parameters yet, new ones are made with full width and
            // the given height.
            AbsListView.LayoutParams layoutParams = (AbsListView.LayoutParams) v.LayoutParameters;
            if(layoutParams == null)
            {
                layoutParams = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, height);
            }
            else
            {
                layoutParams.Height = height;
            }
            v.LayoutParameters = layoutParams;
        }

        internal TimeTableItemViewModel CellAtPosition(int position)
        {
            return (TimeTableItemViewModel) GetRawItem(position);
        }

        /// <summary>
        /// Returns true and sets position and offsetInPixels only when an item covers the target
        /// time; otherwise it returns false and leaves both ref arguments unchanged.
        /// </summary>
        public Boolean GetEventPositionForMinutesSinceStart(Double minutesSinceStart,
            ref Int32 position,
            ref Double offsetInPixels)
        {
            List<TimeTableItemViewModel> tic = new List<TimeTableItemViewModel>(ItemsSource);

            if(!tic.Any())
            {
                return false;
            }
            
            DateTime firstSessionStartTime = ItemsSource.First().StartTime;
            // Example: with items 09:00-10:00 and 10:00-10:30, minutesSinceStart 75 targets 10:15.
            DateTime wantedTimeToSearch = firstSessionStartTime + TimeSpan.FromMinutes(minutesSinceStart);

            TimeTableItemViewModel selectedSession = null;
            Boolean isEventWithWantedTimeFind = false;
            Int32 i = 0;
            for(; i < tic.Count; i++)
            {
                selectedSession = tic[i];

                // The test is start-inclusive and end-exclusive, so a time equal to one item's end
                // and the next item's start selects the later item; 10:15 stops the scan at index
                // 1.
                if(selectedSession.StartTime <= wantedTimeToSearch && selectedSession.EndTime > wantedTimeToSearch)
                {
                    isEventWithWantedTimeFind = true;
                    break;
                }
            }

            if(isEventWithWantedTimeFind && selectedSession != null)
            {
                position = i;
                // The offset is the previous item's end minus the first start; in the example
                // tic[0] ends at 10:00, giving 60 times PixelsInMinute, and index 0 gives zero.
                DateTime prevEndTime = i > 0 ? tic[i - 1].EndTime : firstSessionStartTime;

                offsetInPixels = (prevEndTime - firstSessionStartTime).TotalMinutes *
                                 DimensionCalculator.Instance.PixelsInMinute;

                return true;
            }
            
            return false;
        }
    }
}
