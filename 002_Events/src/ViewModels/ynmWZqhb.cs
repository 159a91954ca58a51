/*
 * Defines a track list item and its detail counterpart. TrackShortViewModel holds a short track
 * entity, counts its sessions in Init and navigates to TrackViewModel with the track id.
 * TrackViewModel reuses the same Track property but expects a full TrackEntity, and it lazily
 * loads and caches the track's sessions and hosts, from which it derives start, end, duration and
 * place. Both can be built from an entity via CreateForTrack or from an id in Init, which is also
 * what a bundle reload calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.DAL;

namespace Events.ViewModels
{
    public class TrackShortViewModel : BaseViewModel
    {
        protected TrackShortEntity Track {get; set;}

        public int Id {
            get {
                return Track.Id;
            }
        }

        public string TrackTitle {
            get {
                return Track.Name;
            }
        }

        public string Color {
            get {
                return Track.Color;
            }
        }

        /// <summary>
        /// Text of the count computed in Init; it stays 0 until Init has counted.
        /// </summary>
        public string ReportsCount {
            get {
                return _reportsCount.ToString();
            }
        }

        int _reportsCount;

        bool _isItemTouched;

        public bool IsItemTouched {
            get
            {
                return _isItemTouched;
            }
            set
            {
                _isItemTouched = value;
                RaisePropertyChanged(() => IsItemTouched);
            }
        }

        public ICommand ShowSelfCommand { 
            get {
                return new MvxCommand(ShowSelf);
            }
        }

        public ICommand TrackItemTouch { 
            get {
                return new MvxCommand(OnTouch);
            }
        }

        public ICommand TrackItemUntouch { 
            get {
                return new MvxCommand(OnUntouch);
            }
        }

	    /// <summary>
	    /// The requested by additional.
	    /// </summary>
	    public const string RequestedByAdditional = "TrackViewModel";

	    /// <summary>
	    /// Sends only the id, as trackId, and marks the request as a user action.
	    /// </summary>
	    void ShowSelf()
	    {
	        var requestedById = new MvxRequestedBy(MvxRequestedByType.UserAction,
	            TrackShortViewModel.RequestedByAdditional);
	        ShowViewModel<TrackViewModel>(new{trackId = Track.Id}, requestedBy: requestedById);
	    }

        public void OnTouch()
        {
            this.IsItemTouched = true;
        }

        public void OnUntouch()
        {
            this.IsItemTouched = false;
        }

        public static TrackShortViewModel CreateForTrack(TrackShortEntity track)
        {
            var instance = new TrackShortViewModel();
            
            instance.Track = track;
            instance.Init(-1);
			
            return instance;
        }

        public void Init(int trackId) {
            // The lookup runs only when no entity is set, while the session count is recomputed on
            // every call, so Track must be non-null by then.
            if(Track == null)
                Track = Mvx.Resolve<ITrackAccessor>().FindShortWithId(trackId);
			_reportsCount = Mvx.Resolve<ISessionsAccessor>().EventsCountForTrackId(Track.Id);
		}

		public override string Title { 
			get {
				return Strings.Title_tracks;
			}
		}

	    protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            if (state != null && state.Data != null && state.Data.Any())
            {
                try
                {
                    // Uses the value under whichever key Keys yields first; non-numeric text is
                    // ignored.
                    var trackId = int.Parse(state.Data[state.Data.Keys.First()]);
                    this.Init(trackId);
                }
                catch(System.FormatException)
                {                    
                }
            }
        }
	}

    /// <summary>
    /// Track view model.
    /// </summary>
	public class TrackViewModel : TrackShortViewModel
	{
		private DataBindings.IObservableCollection<TimeTableItemViewModel> _events;

		private System.Collections.Generic.List<SpeakerShortViewModel> _speakers;

        private DateTime _startTime = DateTime.MaxValue;
        private DateTime _endTime = DateTime.MinValue;

		public TrackViewModel ()
        {
        }

        private TrackEntity FullTrack {
            get {
                // Yields null when Track holds only a short entity, so the full-track members need
                // a TrackEntity to have been set.
                return Track as TrackEntity;
            }
            set {
                Track = value;
            }
        }

        /// <summary>
        /// Hides the base TrackTitle; it reads the same Name, but through FullTrack.
        /// </summary>
        public string TrackTitle {
            get {
                return FullTrack.Name;
            }
        }

        public string Description {
            get {
                return FullTrack.Description;
            }
        }

        public bool HasReports {
            get {
                return Events != null && Events.Any();
            }
        }

        public bool HasImage {
            get {
                return false;
            }
        }

	    public DateTime StartTime
	    {
	        get
	        {
	            // MaxValue marks the value as not yet computed, and the earliest session start is
	            // then cached; sessions at 9:30 and 10:00 give 9:30. With no sessions the sentinel
	            // stays, and the loop reruns on each read.
	            if (_startTime == DateTime.MaxValue)
	            {
	                foreach (var ev in Events)
	                {
	                    if (ev.StartTime < _startTime)
	                        _startTime = ev.StartTime;
	                }
	            }
	            return _startTime;
	        }
	    }

        public string Place
        {
            get
            {
                // Takes the first element of each event's Place and returns the one from the first
                // event, or the default value when there are no events.
                return Events.Select(e => e.Place.FirstOrDefault()).FirstOrDefault();
            }
        }

	    public DateTime EndTime
	    {
	        get
	        {
	            if (_endTime == DateTime.MinValue)
	            {
	                foreach (var ev in Events)
	                {
                        if (ev.EndTime > _endTime)
                            _endTime = ev.EndTime;
	                }
	            }
	            return _endTime;
	        }
	    }

        public TimeSpan Duration
        {
            get
            {
                // With sessions 9:30–10:15 and 10:00–11:00, this gives 1:30.
                return EndTime - StartTime;
            }
        }

		public DataBindings.IObservableCollection<TimeTableItemViewModel> Events {
			get {
				if (_events == null) 
				{
					// Sessions are loaded once, on the first read, and kept; later changes in
					// storage are not reflected.
					_events = new SimpleObservableCollection<TimeTableItemViewModel>((from session in Mvx.Resolve<ISessionsAccessor>().AllForTrackId(FullTrack.Id) select TimeTableItemViewModel.CreateInstance (session)).ToList());
				}
				return _events;
			}
		}

		public List<SpeakerShortViewModel> Speakers { 
			get {
                // Hosts are loaded once, on the first read, and cached.
                return _speakers ?? (_speakers = (from speaker in Mvx.Resolve<ITrackAccessor>().HostsForTrackWithId(FullTrack.Id)
                                                  select SpeakerShortViewModel.CreateForSpeaker(speaker)).ToList());
			}
		}

		public static TrackViewModel CreateForTrack(TrackEntity track)
		{
			var instance = new TrackViewModel();
			
			instance.FullTrack = track;
			// Calls the hiding Init, which does not count sessions, so ReportsCount stays 0 for
			// instances built here.
			instance.Init (-1);

			return instance;
		}

		public void UpdateFromOther(TrackViewModel other)
		{
			// Only the entity is copied; events, speakers and times already cached on this
			// instance keep their values.
			this.FullTrack = other.FullTrack;
		}

		public override string Title { 
			get {
				return Strings.Title_track;
			}
		}

		public new void Init(int trackId) {
            if (FullTrack == null)
                FullTrack = Mvx.Resolve<ITrackAccessor>().FindWithId(trackId);
		}

	    protected override void ReloadFromBundle(IMvxBundle state)
	    {
	        // The base reload runs TrackShortViewModel's Init, which may set Track from the short
	        // lookup and count sessions. If that entity is not a TrackEntity, FullTrack stays null
	        // and the lookup below replaces it.
	        base.ReloadFromBundle(state);
	        if (state != null && state.Data != null && state.Data.Any())
	        {
	            try
	            {
	                var trackId = int.Parse(state.Data[state.Data.Keys.First()]);
	                this.Init(trackId);
	            }
	            catch (System.FormatException)
	            {
	            }
	        }
	    }
	}

}
