/*
 * Builds the "what's on" list. A background task started by the constructor loads sessions that
 * have started or start within soonDuration minutes and have not ended. It splits them into now
 * and soon groups and turns each group into ordered view models with overlap and location flags.
 * Results are exposed as parallel Sections and cells arrays plus a flattened Reports collection.
 * These members stay 0 or null until the task finishes and raises change notifications for Reports
 * and IsWhatsOnListEmpty.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Events.Data.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Events.Domain.Entities;
using Events.DAL;
using Events.DataBindings;


namespace Events.ViewModels
{
	public class WhatsOnListViewModel : BaseViewModel
	{
		#region Shared fields

		/// <summary>
		/// Loaded on the first LazyLoadReports and reused after that. The time window is therefore
		/// evaluated against the clock at that first load only.
		/// </summary>
		private List<EventShortEntity> allEvents;
		/// <summary>
		/// Number of minutes before start for an event to count as upcoming
		/// </summary>
		private static readonly int soonDuration = 15;

		#endregion

		#region ViewModel fields


		private string[] _sections;
		private List<FavoriteReportViewModel> _nowEvents;
		private List<FavoriteReportViewModel> _soonEvents;
		/// <summary>
		/// Holds one list per section, and each index matches the same index in Sections.
		/// </summary>
		private List<FavoriteReportViewModel>[] _cells;
		private ISessionsAccessor _sessionRepo;
		private IObservableCollection<FavoriteReportViewModel> _reports;
		private bool _isWhatsOnListEmpty;

		private volatile bool _isCancelLazyInitRequested;

		#endregion

		#region Constructor

		public WhatsOnListViewModel(ISessionsAccessor sessionRep)
		{
			SessionRepository = sessionRep;

			// Loading runs off the calling thread, so bindings see a null Reports until the
			// notifications at the end of LazyLoadReports.
			Task.Factory.StartNew(() => LazyLoadReports());
		}


		#endregion

		#region Table Methods

		public int SectionsCount
		{
			get
			{
				if (cells == null)
					return 0;

				return cells.Length;
			}

		}

		public string[] Sections
		{
			get{ return _sections; }

			private set{ _sections = value; }
		}

		private List<FavoriteReportViewModel> NowEvents
		{
			get{ return _nowEvents; }
			set{ _nowEvents = value; }
		}

		private List<FavoriteReportViewModel> SoonEvents
		{
			get{ return _soonEvents; }
			set{ _soonEvents = value; }
		}

		public List<FavoriteReportViewModel>[] cells
		{
			get{ return _cells; }

			private set{ _cells = value; }
		}

		/// <summary>
		/// Throws if read before loading completes, because cells is still null then.
		/// </summary>
		public List<FavoriteReportViewModel> this[int index]
		{
			get{ return cells[index]; }

			set{ cells[index] = value; }
		}

		private ISessionsAccessor SessionRepository
		{
			get{ return _sessionRepo; }

			set{ _sessionRepo = value; }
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

		#endregion

		#region Attributes

		public override string Title
		{
			get { return Strings.Title_whatsOn; }
		}

		public bool IsWhatsOnListEmpty
		{
			get{ return _isWhatsOnListEmpty; }

			set{ _isWhatsOnListEmpty = value; }
		}

		#endregion

		#region Util methods

		/// <summary>
		/// Sorts by start time, then by end time, and wraps each entity in a view model. The first
		/// item always shows its location. Each later item is compared only with the item just
		/// before it. Empty input or an exception returns null, which PrepareCells treats as a
		/// missing section.
		/// </summary>
		private List<FavoriteReportViewModel> PrepareReports(IEnumerable<EventShortEntity> list)
		{
			List<FavoriteReportViewModel> cell = new List<FavoriteReportViewModel>();
			try
			{
				if (list.Count() > 0)
				{
					list = list.OrderBy(model => model.StartTime)
						.ThenBy(model => model.EndTime);

					FavoriteReportViewModel prev = null;
					EventShortEntity prevEntity = null;

					prevEntity = list.First();
					prev = FavoriteReportViewModel.CreateInstance(prevEntity);
					prev.ShouldDisplayLocation = true;
					cell.Add(prev);

					EventShortEntity previousEvent = prevEntity;
					FavoriteReportViewModel previous = prev;
					int i = 0;
					foreach (var data in list)
					{
						if (i++ == 0)
						{
							continue;
						}

						FavoriteReportViewModel vm = FavoriteReportViewModel.CreateInstance(data);
						// For example, if the previous event runs 10:00–11:00 and this one starts
						// at 10:30, both are flagged as overlapping. A start at exactly 11:00 is
						// not flagged.
						if (data.RealStartTimeLocal < previousEvent.RealEndTimeLocal)
						{
							vm.IntersectionFlags.Beginning =
								previous.IntersectionFlags.End = true;
						}
						if (!vm.ShouldDisplayLocation)
						{
							// Location is shown when the lowest location position differs or the
							// start date changes; an empty LocationList counts as position -1.
							if (data.LocationList.Select(l => l.Position).DefaultIfEmpty(-1).Min() !=
								previousEvent.LocationList.Select(l => l.Position).DefaultIfEmpty(-1).Min() ||
								(data.RealStartTimeLocal.Date != previousEvent.RealStartTimeLocal.Date))
							{
								vm.ShouldDisplayLocation = true;
							}
						}
						previousEvent = data;
						previous = vm;
						cell.Add(vm);
					}
					return cell;
				}
			}
			catch (Exception e)
			{
				Events.Services.Log.Error(string.Empty, "e : {0}", e);
				return null;
			}
			return null;
		}

		/// <summary>
		/// Includes only non-null groups, with Now before Soon, and sets Sections in the same step
		/// so titles line up with cell indices. If both groups are null it returns null and leaves
		/// Sections as it was.
		/// </summary>
		private List<FavoriteReportViewModel>[] PrepareCells()
		{
			List<FavoriteReportViewModel>[] localCells = null;
			if (NowEvents != null)
			{
				if (SoonEvents != null)
				{

					localCells = new List<FavoriteReportViewModel>[2];
					localCells[0] = NowEvents;
					localCells[1] = SoonEvents;
					Sections = new string[] { Strings.Whats_on_section_now, Strings.Whats_on_sections_soon };
				}
				else
				{
					localCells = new List<FavoriteReportViewModel>[1];
					localCells[0] = NowEvents;
					Sections = new string[] { Strings.Whats_on_section_now};
				}
			}
			else if (SoonEvents != null)
			{
				localCells = new List<FavoriteReportViewModel>[1];
				localCells[0] = SoonEvents;
				Sections = new string[] { Strings.Whats_on_sections_soon };
			}
			return localCells;
		}

		private void LazyLoadReports()
		{
			// Prepare lists for UI
			cells = null;

			// Prepare lists of Events
			if (allEvents == null)
			{
				// At 12:00, an event running 12:10–13:00 passes because 11:55 is not after 12:00.
				// An event starting at 12:20 or one that ended at 11:59 is excluded.
				allEvents = SessionRepository.All().Where(e => e.Style != EventStyle.FillerEvent)
					.Where(e => (e.RealStartTimeLocal <= DateTime.Now ||
					(e.RealStartTimeLocal.AddMinutes(-soonDuration) <= DateTime.Now && e.RealStartTimeLocal > DateTime.Now)) && e.RealEndTimeLocal >= DateTime.Now)
					.ToList();
			}

			List<EventShortEntity> nowList = new List<EventShortEntity>();
			List<EventShortEntity> soonList = new List<EventShortEntity>();

			foreach (var evnt in allEvents)
			{
				// Reads the clock again, so an event that started after filtering lands in the now
				// group.
				if (evnt.RealStartTimeLocal <= DateTime.Now)
				{
					nowList.Add(evnt);
				}
				else
				{
					soonList.Add(evnt);
				}
			}

			// Prepare lists of UI elements
			NowEvents = PrepareReports(nowList);
			SoonEvents = PrepareReports(soonList);

			cells = PrepareCells();

			if (cells != null)
				Reports = new SimpleObservableCollection<FavoriteReportViewModel>(cells.SelectMany(e => e));
			else
				Reports = null;

			// With no events, both groups are null, so cells and Reports are null and the list
			// counts as empty.
			if (Reports == null || Reports.Count() == 0)
			{
				IsWhatsOnListEmpty=true;
			}
			else
			{
				IsWhatsOnListEmpty = false;
			}
			RaisePropertyChanged(() => Reports);
			RaisePropertyChanged(() => IsWhatsOnListEmpty);
		}

		#endregion

		public void WarmUp()
		{
		}

	}
}
