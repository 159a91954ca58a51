/*
 * Builds the favorites screen. It takes each session whose id is stored under the favorite key,
 * orders the sessions by start and then end time, marks overlaps and where to show the location,
 * and groups them into per-day lists sorted by date. Reports flattens those lists, and
 * IsFavoritesListEmpty tells whether it holds anything. The load runs in the constructor and again
 * on a background task whenever FavoritesHasChanged is posted, followed by property-change
 * notifications on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.Services;
using Events.Utils;
using System.Threading.Tasks;


namespace Events.ViewModels
{
    public class FavoritesListViewModel : BaseViewModel
    {
        private readonly ISessionsAccessor _sessionRepository;
        private IObservableCollection<FavoriteReportViewModel> _reports;
        private bool _isFavoritesListEmpty;
        private volatile bool _isCancelLazyInitRequested;

        public FavoritesListViewModel(ISessionsAccessor sessionRep)
        {
            _sessionRepository = sessionRep;

            // The first load in the constructor raises nothing; only reloads notify bindings, and
            // they do so from the main thread.
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.FavoritesHasChanged, () =>
            {
                Task.Factory.StartNew(()=>
                    {
                        LazyLoadReports();
                        InvokeOnMainThread(RaisePropertyChanges);
                    });
            }, null);

            LazyLoadReports();
        }

        public IObservableCollection<FavoriteReportViewModel> Reports
        {
            get
            {
                return _reports;
            }

            private set
            {
                _reports = value;
            }
        }

        public override string Title
        {
            get
            {
                return "Favorites";
            }
        }

        public bool IsFavoritesListEmpty
        {
            get
            {
                return _isFavoritesListEmpty;
            }
            set
            {
                _isFavoritesListEmpty = value;
            }
        }

        /// <summary>
        /// Parallel to cells: dayDates[i] is the date of the sessions in cells[i], and it is null
        /// when there are no favorites or the preparation failed.
        /// </summary>
        public DateTime[] dayDates { get; set; }

        private List<FavoriteReportViewModel>[] PrepareReports(IEnumerable<EventShortEntity> list)
        {
            var dic = new Dictionary<DateTime, List<FavoriteReportViewModel>>();
            try
            {

            // An empty list falls through to return null, so no favorites and an error look the
            // same to the caller.
            if (list.Count() > 0)
            {
                list = list.OrderBy(model => model.StartTime).ThenBy(model => model.EndTime);

                var firstElement = list.First();

                var firstFavorite = FavoriteReportViewModel.CreateInstance(firstElement);
                var curDay = firstElement.RealStartTimeLocal.Date;
                if (!dic.ContainsKey(curDay)) dic[curDay] = new List<FavoriteReportViewModel>();
                firstFavorite.ShouldDisplayLocation = true;
                dic[curDay].Add(firstFavorite);

                var prevElement = firstElement;
                var prevFavorite = firstFavorite;

                foreach (var sessionItem in list.Skip(1))
                {
                    var favorite = FavoriteReportViewModel.CreateInstance(sessionItem);
                    curDay = sessionItem.RealStartTimeLocal.Date;

                    // Only the previous session in sort order is compared. With A 10:00–11:00 and
                    // B 10:30–11:30, A gets End and B gets Beginning; a third session that
                    // overlaps A but not B is not marked.
                    if (sessionItem.RealStartTimeLocal < prevElement.RealEndTimeLocal)
                    {
                        favorite.IntersectionFlags.Beginning = prevFavorite.IntersectionFlags.End = true;
                    }

                    if (!favorite.ShouldDisplayLocation)
                    {
                        // The location is shown when the lowest location Position differs from the
                        // previous session's, with -1 standing for no locations, or when the date
                        // changes.
                        if (sessionItem.LocationList.Select(l => l.Position).DefaultIfEmpty(-1).Min() !=
                            prevElement.LocationList.Select(l => l.Position).DefaultIfEmpty(-1).Min()
                            || sessionItem.RealStartTimeLocal.Date != prevElement.RealStartTimeLocal.Date)
                        {
                            favorite.ShouldDisplayLocation = true;
                        }
                    }
                        
                    prevElement = sessionItem;
                    prevFavorite = favorite;

                    if (!dic.ContainsKey(curDay)) dic[curDay] = new List<FavoriteReportViewModel>();
                    dic[curDay].Add(favorite);
                }

                    KeyValuePair<DateTime, List<FavoriteReportViewModel>>[] arr = dic.ToArray();

                    // Dictionary order is not guaranteed, so days are sorted by date to keep
                    // result and dayDates in step.
                    Array.Sort(arr, (a, b) =>
                        {
                            return a.Key.CompareTo(b.Key);
                        });

                    var result = new List<FavoriteReportViewModel>[arr.Length];
                    dayDates = new DateTime[arr.Length];

                    for (int i = 0; i < arr.Length; i++)
                    {
                        result[i] = arr[i].Value.ToList();
                        dayDates[i] = arr[i].Key;
                    }

                return result;
                }
            }
            catch (Exception e)
            {
                Log.Error(string.Empty, "e : {0}", e);
            }
            return null;
        }

        public List<FavoriteReportViewModel>[] cells { get; private set; }


        private void LazyLoadReports()
        {
            // The filter is lazy, so the storage lookup runs again on each enumeration inside
            // PrepareReports.
            var favorites = _sessionRepository.All().Where(entity =>
                Mvx.GetSingleton<IIdStorage>().ContainsIdForKey(entity.Id, IdStorageKeys.FavoriteKey));

            // Cleared first, so that a failed or empty load does not keep the previous dates.
            dayDates = null;
            cells = PrepareReports(favorites);

            if (cells != null)
            {
                // Flattening keeps the days in date order and the time order within each day.
                Reports = new SimpleObservableCollection<FavoriteReportViewModel>(cells.SelectMany(e => e));
            }
            else
            {
                Reports = null;
            }

            if (Reports == null || Reports.Count() == 0)
            {
                IsFavoritesListEmpty = true;
            }
            else
            {
                IsFavoritesListEmpty = false;
            }
        }

        private void RaisePropertyChanges()
        {
            RaisePropertyChanged(() => Reports);
            RaisePropertyChanged(() => IsFavoritesListEmpty);
        }
    }
}
