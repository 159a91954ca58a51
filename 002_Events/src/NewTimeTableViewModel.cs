/*
 * Exposes a schedule to a timetable view by reading through to the Schedule of an
 * IScheduleCalculatorService, which is resolved when the view model is built. Every list and count
 * property fetches from Service.Schedule on each read, so the view sees whatever the service holds
 * at that moment. Only FilteredTracks is stored on the view model itself. LocationViewModel,
 * VisibleTrackViewModel and NewTrackViewModel are plain carriers used in those lists.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.File;
using Events.Components;
using Events.DAL;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.Services;
using Events.ViewModels;
using Newtonsoft.Json;

namespace Events
{
    public class NewTimeTableViewModel : BaseViewModel
    {
        IScheduleCalculatorService service;

        private IScheduleCalculatorService Service
        {
            get { return service; }
            set { service = value; }
        }

        public NewTimeTableViewModel()
        {
            // The schedule service must already be registered with Mvx when this view model is
            // constructed.
            Service = Mvx.Resolve<IScheduleCalculatorService>();
        }

        private List<NewTrackViewModel> filteredTracks;

        public override void NotifyDataChanged()
        {
        }

        public int LocationCount
        {
            // Reports one more than the schedule's own count, so a schedule with 3 locations gives
            // 4.
            get { return Service.Schedule.LocationCount + 1; }
        }

        public int Minutes
        {
            get { return Service.Schedule.Minutes; }
        }


        /// <summary>
        /// Assigned from outside; nothing here derives it from Tracks or the schedule.
        /// </summary>
        public List<NewTrackViewModel> FilteredTracks
        {
            get
            {
                return filteredTracks;
            }
            set
            {
                filteredTracks = value;
            }
        }   

        public List<NewTrackViewModel> Tracks
        {
            get { return Service.Schedule.Tracks; }
        }

        public List<VisibleTrackViewModel> VisibleTracks
        {
            get { return Service.Schedule.VisibleTracks; }
        }

        public List<ScheduledViewModel> Events
        {
            get { return Service.Schedule.Events; }
        }

        public List<ScheduledViewModel> EventsAndVisibleTracks
        {
            get { return Service.Schedule.EventsAndVisibleTracks; }
        }

        public List<DayHeader> DayBreaks
        {
            get { return Service.Schedule.DayBreaks; }
        }
        public List<LocationViewModel> Locations
        {
            get { return Service.Schedule.Locations; }
        }
    }

    public class LocationViewModel
    {
        public LocationViewModel()
        {
            
        }
        public string Title { get; set; }
        public int Position { get; set; }

    }

    public class VisibleTrackViewModel : ScheduledViewModel
    {
        public VisibleTrackViewModel()
        {
            
        }
    }

    public class NewTrackViewModel : ScheduledViewModel
    {
        public NewTrackViewModel()
        {
            
        }
    }
}
