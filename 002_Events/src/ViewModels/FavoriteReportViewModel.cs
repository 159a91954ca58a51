/*
 * View model for one favorite session row. It adds the overlap flags and the location-display flag
 * that the list view model sets while grouping, and it caches the location and time strings on
 * first read. It also lets a logged-in user submit a rating, after which the stored rating is read
 * back and published on the main thread.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.Domain.Entities;
using Events.DataBindings;
using Events.Services;
using Events.Utils;
using System.Windows.Input;

namespace Events.ViewModels
{
    public class FavoriteReportViewModel : TimeTableItemViewModel
    {
        private string _location = string.Empty;
        private IntersectionFlags _intersectionFlags;
        private bool _shouldDisplayLocation;

        private float _rating;
        private MvxCommand<float> _rateCommand;

        private string _startTimeString;
        private string _endTimeString;

        public FavoriteReportViewModel(EventShortEntity src) : base(src)
        {
            // Every row starts with all overlap flags false; grouping switches them on.
            IntersectionFlags = new IntersectionFlags();
        }

        public override string Title
        {
            get
            {
                return "Favorites";
            }
        }

        /// <summary>
        /// for displaying additional indicator for concurrent reports
        /// </summary>
        public IntersectionFlags IntersectionFlags
        {
            get
            {
                return _intersectionFlags;
            }
            set
            {
                _intersectionFlags = value;
            }
        }

        public bool ShouldDisplayLocation
        {
            get
            {
                return _shouldDisplayLocation;
            }
            set
            {
                _shouldDisplayLocation = value;
            }
        }

        public EventShortEntity EventEntity
        {
            get
            {
                return _source as EventShortEntity;
            }
            private set
            {
                _source = value;
                EventType = ItemType.Event;
            }
        }

        public string Location
        {
            get {
                // The empty string doubles as "not yet computed", so an event with no locations is
                // searched again on every read.
                if(_location == string.Empty)
                {
                    // Picks the location with the smallest Position: positions 3, 1, 2 give the
                    // name at 1, and ties take the first in list order.
                    var firstOrDefault = _source.LocationList.Where(l => l.Position == _source.LocationList.Min(ll => ll.Position));
                    if(firstOrDefault.Any())
                        _location = firstOrDefault.First().Name;
                }
                return _location;
            }
        }

        public float Rating
        {
            get { return _rating; }
            set
            {
                _rating = value;
                RaisePropertyChanged(() => Rating);
            }
        }

        public ICommand RateCommand {
            get
            {
                // Created once and reused, so bindings always see the same command instance.
                _rateCommand = _rateCommand ?? new MvxCommand<float>(RateThisReport);
                return _rateCommand;
            }
        }

        private void RateThisReport(float rating)
        {
            var authService = Mvx.Resolve<AuthService>();
            // Ratings from logged-out users are ignored without feedback.
            if (authService.IsLoggedIn) 
            {
                var ratingService = Mvx.Resolve<IRatingService>();
                // The continuation runs once the submit task finishes, whether or not it
                // succeeded, and then refreshes Rating.
                ratingService.SubmitRatingAsync (EventEntity.Id, rating).ContinueWith (t => {
                    GetRatingAsync();
                });
            }
        }

        private async void GetRatingAsync()
        {
            var authService = Mvx.Resolve<AuthService>();
            // A logged-out user sees a rating of 0.
            var rating = 0f;
            if (authService.IsLoggedIn) 
            {
                var ratingService = Mvx.Resolve<IRatingService>();
                rating = ratingService.GetUserRating (EventEntity.Id);
            }
            // Rating raises PropertyChanged, so the assignment is moved to the main thread from
            // the continuation's thread.
            InvokeOnMainThread (() => Rating = rating);
        }

        public string StartTime
        {
            // Formatted once with "H:mm", a 24-hour format without a leading zero, such as 9:05 or
            // 14:30; later changes to the base time are not reflected.
            get { return _startTimeString ?? (_startTimeString = base.StartTime.ToString("H:mm")); }
        }

        public string EndTime
        {
            get { return _endTimeString ?? (_endTimeString = base.EndTime.ToString("H:mm"));  }
        }

        /// <summary>
        /// Expose the raw base DateTime values, which the string properties above hide.
        /// </summary>
        public DateTime base_StartTime{ get{ return base.StartTime; } }
        public DateTime base_EndTime{ get{ return base.EndTime; } }

        public static FavoriteReportViewModel CreateInstance(EventShortEntity src)
        {
            var res = new FavoriteReportViewModel(src);
            return res;
        }
    }
}
