/*
 * Lists tracks as TrackShortViewModel items by passing the base a factory that maps each track
 * from AllWithReports through CreateForTrack. It reports IsAsync as false and uses the tracks
 * title string.
 */
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL;
using Events.Domain.Entities;

namespace Events.ViewModels
{
    /// <summary>
    /// Track list view model.
    /// </summary>
	public class TrackListViewModel : BaseListViewModel<TrackShortViewModel> 
	{
	    public TrackListViewModel() : 
            base(() => ( 
                from track in Mvx.Resolve<ITrackAccessor>().AllWithReports()
                select TrackShortViewModel.CreateForTrack(track)))
	    {
	    }

		public override string Title { 
			get {
				return Strings.Title_tracks;
			}
	    }

        protected override bool IsAsync()
        {
            return false;
        }
	}
}
