/*
 * Builds the timetable grid model once and caches it until a cache-cleared notification discards
 * it. Calculate reads sessions, common and filler events, tracks and locations from the resolved
 * accessors, and renumbers the used locations into columns. It then finds the overall time span
 * and the gaps of more than four hours between activity, and registers those gaps as day breaks
 * with the time curvature service. Every vertical position and height is then asked from that
 * service, and each item is pushed down by one header height per day header before it, which
 * DayIndex works out.
 */
using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Events.DAL;
using Events.Domain.Entities;
using Events.Services.TimeCurvature;
using Events.ViewModels;
using System.Linq;
using Events.Utils;

namespace Events.Services
{
    internal class ScheduleCalculatorService : IScheduleCalculatorService
    {
        /// <summary>
        /// Cached result of Calculate; null means the next Schedule read rebuilds it.
        /// </summary>
        private Schedule _schedule;

        const string dateFormat = "dddd, d MMMM";
        const string shortDateFormat = "d MMMM";
        /// <summary>
        /// Each day header gets Minutes = 60 / 6 = 10.
        /// </summary>
        const int dayBreakInterval = 60;
        private static readonly IApplicationCulture applicationCulture = Mvx.Resolve<IApplicationCulture>();

        public ScheduleCalculatorService()
        {
            // On cache clear the cached schedule and all registered breaks are dropped before
            // DataReloaded is posted, so a listener that reads Schedule gets a fresh calculation
            // rather than the old one.
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.CacheCleared, () => 
            {
                _schedule = null;

                var _timeCurvatureService = Mvx.Resolve<ITimeCurvatureService>();
                _timeCurvatureService.RemoveAllbreaks();

                Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.DataReloaded, null);
            }, null);
        }

        /// <summary>
        /// Computed lazily on first read and again on the first read after a cache clear.
        /// </summary>
        public Schedule Schedule
        {
            get
            {
                if (_schedule == null)
                {
                    _schedule = Calculate();
                }
                return _schedule;
            }
        }

        private Schedule Calculate()
        {
            // The MinValue to MaxValue span is what callers get back when there are no session
            // events, since the method returns early below.
            var result = new Schedule
            {
                ScheduleInterval = new DateTimeInterval(DateTime.MinValue, DateTime.MaxValue)
            };

            var intervals = new List<DateTimeInterval>();

            var _timeCurvatureService = Mvx.Resolve<ITimeCurvatureService>();

            var _allEvents = Mvx.Resolve<ISessionsAccessor>().All();
            var locationList = Mvx.Resolve<ILocationAccessor>().All();

            // Common and filler events are split off here; from this point _allEvents holds only
            // session events.
            var commonEvents = _allEvents.Where(i => i.Style == Data.Domain.EventStyle.CommonEvent || i.Style == Data.Domain.EventStyle.FillerEvent).ToList();
            _allEvents = _allEvents.Where(e => e.Style == Data.Domain.EventStyle.SessionEvent).ToList();
            var tracks = Mvx.Resolve<ITrackAccessor>().AllFull().ToList();
            // Only locations used by a session, a common event or a track are kept, ordered by
            // stored Position and then Id.
            var locations = Mvx.Resolve<ILocationAccessor>().All().Where(l => _allEvents.Any(e => e.LocationList.Exists(loc => loc.Id == l.Id)) ||
                                                                          commonEvents.Any(e => e.LocationList.Exists(loc => loc.Id == l.Id)) ||
                                                                          tracks.Any(e => e.LocationList.Exists(loc => loc.Id == l.Id))).OrderBy(l => l.Position).ThenBy(l => l.Id).ToList();

            // Positions are rewritten to 0..n-1 in that order, changing the location objects
            // themselves. For example, stored positions 3, 7, 7 become 0, 1, 2.
            for (int c = 0; c < locations.Count; ++c)
            {
                locations.ElementAt(c).Position = c;
            }

            result.Locations = locations
                .OrderBy(l => l.Position)
                .Select(l => new LocationViewModel { Title = l.Name, Position = l.Position })
                .ToList();

            // With no sessions the result has locations but no events, headers or tracks.
            if (_allEvents.Count < 1) return result;

            // The span is seeded from the first session and then widened by every session, common
            // event and valid track.
            result.ScheduleInterval.Beginning = _allEvents[0].StartTimeLocal;
            result.ScheduleInterval.End = _allEvents[0].EndTimeLocal;
            foreach (var e in _allEvents)
            {
                intervals.Add(new DateTimeInterval(e.StartTimeLocal, e.EndTimeLocal));
                if (e.StartTimeLocal.CompareTo(result.ScheduleInterval.Beginning) < 0)
                {
                    result.ScheduleInterval.Beginning = e.StartTimeLocal;
                }
                if (e.EndTimeLocal.CompareTo(result.ScheduleInterval.End) > 0)
                {
                    result.ScheduleInterval.End = e.EndTimeLocal;
                }
            }

            foreach (var e in commonEvents)
            {
                intervals.Add(new DateTimeInterval(e.StartTimeLocal, e.EndTimeLocal));
                if (e.StartTimeLocal.CompareTo(result.ScheduleInterval.Beginning) < 0)
                {
                    result.ScheduleInterval.Beginning = e.StartTimeLocal;
                }
                if (e.EndTimeLocal.CompareTo(result.ScheduleInterval.End) > 0)
                {
                    result.ScheduleInterval.End = e.EndTimeLocal;
                }
            }

            foreach (var t in tracks)
            {
                // A track counts only if both times are after default(DateTime) and it lasts more
                // than one second, so tracks without real times leave the span and the gap search
                // alone.
                if (t.StartTimeLocal.Subtract(new DateTime()).TotalDays > 0 && t.EndTimeLocal.Subtract(new DateTime()).TotalDays > 0 && t.EndTimeLocal.Subtract(t.StartTimeLocal).TotalSeconds > 1)
                {
                    intervals.Add(new DateTimeInterval(t.StartTimeLocal, t.EndTimeLocal));
                    if (t.StartTimeLocal.CompareTo(result.ScheduleInterval.Beginning) < 0)
                    {
                        result.ScheduleInterval.Beginning = t.StartTimeLocal;
                    }
                    if (t.EndTimeLocal.CompareTo(result.ScheduleInterval.End) > 0)
                    {
                        result.ScheduleInterval.End = t.EndTimeLocal;
                    }
                }
            }


            // Starts the grid 7 minutes early, unless that would go below DateTime.MinValue.
            if (result.ScheduleInterval.Beginning > DateTime.MinValue.AddMinutes(7))
            {
                result.ScheduleInterval.Beginning = result.ScheduleInterval.Beginning.AddMinutes(-7);
            }

            // Sweeps the intervals by start time. ends holds the end times of intervals that may
            // still overlap. For each interval, ends earlier than its start are dropped, and if
            // none remain, the gap from the latest end seen so far to this start is a break.
            // Example: 9:00-10:00, 9:30-11:00 and next day 8:00-9:00 give one break, from 11:00 to
            // 8:00.
            var breaks = new List<DateTimeInterval>();
            var ends = new List<DateTime>();
            DateTimeInterval lastInterval = null;
            foreach (var interval in intervals.OrderBy(i => i.Beginning))
            {
                if (lastInterval == null)
                {
                    // Set only on the first pass, so it is the earliest interval, and it dates the
                    // first day header.
                    lastInterval = interval;
                }

                var end = ends.OrderBy(i => i).LastOrDefault();
                // On the first pass ends is empty, LastOrDefault gives default(DateTime), and no
                // break is made.
                if (end != null && end != default(DateTime))
                {
                    // Only ends strictly before this start are dropped, so an interval that starts
                    // exactly when another ends makes no zero-length break.
                    foreach (var e in ends.OrderBy(i => i).Where(i => interval.Beginning.CompareTo(i) > 0).ToList())
                    {
                        ends.Remove(e);
                    }

                    if (ends.Count == 0)
                    {
                        breaks.Add(new DateTimeInterval(end, interval.Beginning));
                    }
                }

                ends.Add(interval.End);
            }

            // Only gaps longer than four hours count as day breaks; shorter gaps stay on the
            // normal time scale.
            breaks = breaks.Where(i => i.End.Subtract(i.Beginning).TotalHours > 4).ToList();

            // Earlier breaks are cleared so that a rebuild does not add them twice. Each break is
            // registered here, before any CalculateHeightInPixels call below.
            _timeCurvatureService.RemoveAllbreaks();
            foreach (var e in breaks)
            {
                // The break's end, which is also the header's Time and title date, is moved 14
                // minutes before the next activity starts.
                e.End = e.End.AddMinutes(-14);
                _timeCurvatureService.AddDayBreak(e);
            }
            // One header per break, placed at the height of the break's beginning and titled with
            // the date of its shifted end.
            result.DayBreaks = breaks.Select(interval => new DayHeader
            {
                Y = (int)_timeCurvatureService.CalculateHeightInPixels(result.ScheduleInterval.Beginning, interval.Beginning, 1),
                X = 0,
                Minutes = dayBreakInterval / 6,
                Width = locations.Count,
                Title = interval.End.ToString(dateFormat, applicationCulture).UppercaseFirst(),
                ShortTitle = interval.End.ToString(shortDateFormat, applicationCulture).UppercaseFirst(),
                Time = interval.End
            }).ToList();

            // The first day has no preceding break, so its header sits at Y = 0 with the earliest
            // interval's date. Sorting by Y then puts it first.
            result.DayBreaks.Add(new DayHeader
            {
                Y = 0,
                X = 0,
                Minutes = dayBreakInterval / 6,
                Width = locations.Count,
                Time = lastInterval.Beginning,
                Title = lastInterval.Beginning.ToString(dateFormat, applicationCulture).UppercaseFirst(),
                ShortTitle = lastInterval.Beginning.ToString(shortDateFormat, applicationCulture).UppercaseFirst()
            });
            result.DayBreaks = result.DayBreaks.OrderBy(b => b.Y).ToList();

            Mvx.Resolve<Logger>().Debug("NewTimeTableViewModel", string.Format("Schedule Interval: {0}", result.ScheduleInterval));

            // Sorting by start lets allTodayEvents and First() below yield each day's earliest
            // session first.
            _allEvents.Sort((x, y) => x.StartTimeLocal.CompareTo(y.StartTimeLocal));

            var dayHeaderHeight = Mvx.Resolve<PPMProvider>().HeaderHeight;
            result.LocationCount = locations.Count;
            // Total height is the curved height of the whole span plus one header height for each
            // day header.
            result.Minutes = (int)_timeCurvatureService.CalculateHeightInPixels(result.ScheduleInterval, 1) + result.DayBreaks.Count * dayHeaderHeight;

            // The last column's index after renumbering, or 0 when there are no locations.
            var lastLocationPosition = result.Locations.Select(l => l.Position).LastOrDefault();

            // Distinct calendar dates, from StartTime rather than StartTimeLocal, that drive the
            // per-day track headers below.
            var dates = new HashSet<DateTime>();
            foreach (var item in _allEvents.Where(e => e.Style == Data.Domain.EventStyle.SessionEvent))
            {
                dates.Add(item.StartTime.Date);
            }

            // Sessions without a location are skipped. So are sessions of tracks flagged to show
            // their description, because those tracks are drawn as one block in VisibleTracks. Y
            // adds one header height per day header at or before the start.
            result.Events = _allEvents
                .Where(e => e.LocationList.Any() && (e.TrackShort == null || e.TrackShort.VisibilityFlag != TrackVisibilityFlag.VisibilityFlagShowDescription))
                .Select(e => new ScheduledViewModel
            {
                X = e.LocationList.Min(l => l.Position),
                Width = e.LocationList.Count,
                Y = (int)_timeCurvatureService.CalculateHeightInPixels(result.ScheduleInterval.Beginning, e.StartTimeLocal, 1) + DayIndex(e.StartTimeLocal, result.DayBreaks) * dayHeaderHeight,
                Minutes = (int)_timeCurvatureService.CalculateHeightInPixels(e.StartTimeLocal, e.EndTimeLocal, 1),
                Title = e.Title,
                Color = e.TrackShort != null ? e.TrackShort.Color : (e.Color != null && e.Color != string.Empty ? e.Color : "#ffffff"),
                Time = e.RealStartTimeLocal.ToString("H:mm"),
                Speakers = e.SpeakersList.Select(SpeakerShortViewModel.CreateForSpeaker).ToList(),
                Id = e.Id,
                Image = e.Style == Data.Domain.EventStyle.FillerEvent ? e.Image : e.Thumbnail,
                Type = e.Style,
                IsFavorite = Mvx.GetSingleton<IIdStorage>().ContainsIdForKey(e.Id, IdStorageKeys.FavoriteKey),
                IsEventLast = e.LocationList.Select(i => i.Position).Contains(lastLocationPosition)
            }).ToList();

            // Common and filler events follow the same layout as sessions, but they may have no
            // location (X 0, width 0), have no speakers and default to grey.
            foreach (var c in commonEvents.Select(c => new ScheduledViewModel
            {
                Title = c.Title,
                X = c.LocationList.Any() ? c.LocationList.Min(l => l.Position) : 0,
                Width = c.LocationList.Count,
                Minutes = (int)_timeCurvatureService.CalculateHeightInPixels(c.StartTimeLocal, c.EndTimeLocal, 1),
                Y = (int)_timeCurvatureService.CalculateHeightInPixels(result.ScheduleInterval.Beginning, c.StartTimeLocal, 1) + DayIndex(c.StartTimeLocal, result.DayBreaks) * dayHeaderHeight,
                Color = c.TrackShort != null ? c.TrackShort.Color : (c.Color != null && c.Color != string.Empty ? c.Color : "#aaaaaa"),
                Speakers = new List<SpeakerShortViewModel>(),
                Type = c.Style,
                Time = c.RealStartTimeLocal.ToString("H:mm"),
                IsEventLast = c.LocationList.Select(i => i.Position).Contains(lastLocationPosition),
                Image = c.Style == Data.Domain.EventStyle.FillerEvent || c.Style == Data.Domain.EventStyle.CommonEvent ? c.Image : null
            }))
            {
                result.Events.Add(c);
            }

            result.Tracks = new List<NewTrackViewModel>();

            // Tracks flagged to show their description become single blocks spanning the track's
            // own time and locations.
            result.VisibleTracks = tracks.Where(x => x.VisibilityFlag.HasValue && x.VisibilityFlag.Value == TrackVisibilityFlag.VisibilityFlagShowDescription)
                .Select(track => new VisibleTrackViewModel
                {
                    X = track.LocationList.Any() ? track.LocationList.Min(l => l.Position) : 0,
                    Width = track.LocationList.Count,
                    Minutes = (int)_timeCurvatureService.CalculateHeightInPixels(track.StartTimeLocal, track.EndTimeLocal, 1),
                    Y = (int)_timeCurvatureService.CalculateHeightInPixels(result.ScheduleInterval.Beginning, track.StartTimeLocal, 1) + DayIndex(track.StartTimeLocal, result.DayBreaks) * dayHeaderHeight,
                    Color = track.Color,
                    Title = track.Description,
                    Speakers = track.SpeakersList.Select(SpeakerShortViewModel.CreateForSpeaker).ToList(),
                    Type = Data.Domain.EventStyle.TrackEvent,
                    Time = $"{track.StartTimeLocal.ToString("H:mm")} - {track.EndTimeLocal.ToString("H:mm")}"
                }).ToList();
            
            foreach (var date in dates)
            {
                // A session belongs to the day if its StartTime date is within 5 seconds of that
                // date.
                var allTodayEvents = _allEvents.Where(e => Math.Abs(e.StartTime.Date.Subtract(date).TotalSeconds) < 5.0);

                // A track gets a header on a day if one of that day's sessions is in it. A
                // show-description track gets one on every day that has any session.
                result.Tracks.AddRange(tracks.Where(t => allTodayEvents.Any(e => e.pTrackId == t.Id || (t.VisibilityFlag == TrackVisibilityFlag.VisibilityFlagShowDescription)))
                .Select(track =>
                {
                    var dateStart = result.ScheduleInterval.Beginning;
                    var startTime = dateStart;
                    int x; int width;
                    // A show-description track is placed at its own start and locations. Any other
                    // track is placed at its earliest session that day with a location, ties going
                    // to the leftmost column. If there is none, it falls back to the grid start,
                    // column 0 and width 0.
                    if (track.VisibilityFlag == TrackVisibilityFlag.VisibilityFlagShowDescription)
                    {
                        startTime = track.StartTimeLocal;

                        x = track.LocationList.Any() ? track.LocationList.Min(l => l.Position) : 0;
                        width = track.LocationList.Count;
                        x = track.LocationList.Any() ? track.LocationList.Min(l => l.Position) : 0;
                    }
                    else
                    {
                        var events = allTodayEvents.Where(e => e.pTrackId == track.Id).Where(i => i.LocationList.Any());
                        startTime = events.Any() ? events.First().StartTimeLocal : startTime;
                        x = events.Any() ? events.OrderBy(e => e.StartTime).First().LocationList.Min(l => l.Position) : 0;
                        var firstEvent = allTodayEvents.Where(e => e.pTrackId == track.Id).Where(i => i.LocationList.Any()).OrderBy(e => e.StartTime).ThenBy(e => e.LocationList.Min(l => l.Position)).FirstOrDefault();
                        width = firstEvent != null ? firstEvent.LocationList.Count : 0;
                        x = firstEvent != null ? firstEvent.LocationList.Min(l => l.Position) : 0;
                    }

                    // Curved height from the grid start to the track header's time.
                    var offset = (int)_timeCurvatureService.CalculateHeightInPixels(dateStart, startTime, 1);

                    return new NewTrackViewModel
                    {
                        Title = track.Name,
                        Color = (track.Color != null && track.Color != string.Empty ? track.Color : "#ffffff"),
                        Y = offset - 9 + DayIndex(startTime, result.DayBreaks) * dayHeaderHeight,
                        Minutes = 10,
                        Width = width,
                        X = x,
                        Type = Data.Domain.EventStyle.TrackHeader
                    };
                }));
            }

            // EventsAndVisibleTracks is the same list object as Events, so the AddRange below also
            // appends the visible tracks to Events.
            result.EventsAndVisibleTracks = result.Events;
            result.EventsAndVisibleTracks.AddRange(result.VisibleTracks);

            // Header k moves down by k header heights, matching the DayIndex shift applied to
            // items on that day.
            int dayNumber = 0;
            foreach (var day in result.DayBreaks)
            {
                day.Y += dayNumber * dayHeaderHeight;
                ++dayNumber;
            }

            return result;
        }

        /// <summary>
        /// Returns the index of the last header whose Time is at or before date, or -1 if date is
        /// before them all. With headers at T0 and T1, a date between them gives 0, one after T1
        /// gives 1, and one before T0 gives -1.
        /// </summary>
        private int DayIndex(DateTime date, List<DayHeader> days)
        {
            int i = 0;
            for (i = 0; i < days.Count; i++)
            {
                if (date.Subtract(days[i].Time).TotalSeconds < 0)
                {
                    break;
                }
            }
            return i - 1;
        }
    }
}
