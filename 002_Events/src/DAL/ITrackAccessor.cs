/*
 * Track lookups: one track by id in short or full form, all tracks in short or full form, tracks
 * that have reports, and the speakers hosting a track.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL
{
    public interface ITrackAccessor
    {
        TrackShortEntity FindShortWithId(int id);

        TrackEntity FindWithId(int id);

        List<TrackShortEntity> All();

        List<TrackEntity> AllFull();

        List<TrackShortEntity> AllWithReports();

        List<SpeakerShortEntity> HostsForTrackWithId (int id);
    }
}
