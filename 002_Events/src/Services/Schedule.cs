/*
 * Plain data holders for a laid-out schedule. Schedule gathers locations, tracks, day headers and
 * scheduled events along with the overall interval. DayHeader is a scheduled item with a position,
 * width, minutes, titles and a time. The constructor starts Locations, Tracks, DayBreaks and
 * Events as empty lists, while VisibleTracks and EventsAndVisibleTracks start null.
 */
using System;
using System.Collections.Generic;
using Events.Services.TimeCurvature;

namespace Events.Services
{
	public class Schedule
	{
		public Schedule ()
		{
			Locations = new List<LocationViewModel> ();
			Tracks = new List<NewTrackViewModel> ();
			DayBreaks = new List<DayHeader> ();
            Events = new List<ScheduledViewModel>();
		}

		public int LocationCount { get; set; }

		public int Minutes { get; set; }

		public DateTimeInterval ScheduleInterval { get; set; }

		public List<VisibleTrackViewModel> VisibleTracks { get; set; }

		public List<LocationViewModel> Locations { get; set; }

		public List<NewTrackViewModel> Tracks { get; set; }

		public List<DayHeader> DayBreaks { get; set; }

		public List<ScheduledViewModel> Events { get; set; }

        public List<ScheduledViewModel> EventsAndVisibleTracks { get; set; }
	}


	public class DayHeader : IScheduledEvent
	{
		public DayHeader ()
		{
		}

		public int Y { get; set; }
		public int X { get; set; }

		public int Width { get; set; }

		public int Minutes { get; set; }

		public string Title { get; set; }

		public string ShortTitle { get; set; }

		public DateTime Time { get; set; }
	}
}
