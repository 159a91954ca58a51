/*
 * Reads tracks with their related locations and speakers, opening a new unit of work and one
 * repository per entity type on every call. Relations are resolved in memory: for each track the
 * relation table is filtered by TrackId, its LocationId or SpeakerId values are collected, and the
 * full location or speaker table is scanned for those ids. Lists come back sorted by track name.
 * AllWithReports keeps only tracks for which the sessions accessor reports at least one event.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL
{
    class TrackAccessor : ITrackAccessor
    {
        /// <summary>
        /// Opens a unit of work and a TrackEntity repository and saves the unit of work at once;
        /// the repository is not read or written here.
        /// </summary>
        public TrackAccessor()
        {
            using (var scope = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackEntity>(scope))
            {
                scope.Save();
            }
        }

        public TrackShortEntity FindShortWithId(int id)
        {
            using (var scope = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(scope))
            {
                // Returns the short track record, or null when no track has that id.
                var fullTrack = repository.FindById(id);
                return fullTrack;
            }
        }
        public TrackEntity FindWithId(int id)
        {
            using (var scope = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackEntity>(scope))
            {
                var fullTrack = repository.FindById(id);
                return fullTrack;
            }
        }
        public List<TrackShortEntity> All()
        {
            using (var scope = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
            using (var trackToLocationRelationsRepository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<TrackToLocationRelation>(scope))
            using (var locationsRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<LocationEntity>(scope))
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<TrackShortEntity>(scope))
            {
                // The list is materialized before the loop, so the LocationList set on each track
                // stays on the objects that are returned.
                var ret = repository.All.OrderBy(track => track.Name).ToListWithCheckExists();
                foreach (var track in ret)
                {
                    // locationIds is lazy, so the Select over the relation list is re-evaluated
                    // for each location tested by Contains. Example: track 5 with relations (5,1)
                    // and (5,3) gives ids 1 and 3, so only locations 1 and 3 end up in its
                    // LocationList.
                    var locationIds = trackToLocationRelationsRepository.All
                                                                        .Where(e => e.TrackId == track.Id)
                                                                        .ToListWithCheckExists()
                                                                        .Select(r => r.LocationId);
                    // The whole location table is copied to a list for every track before
                    // filtering, so the work grows with tracks times locations.
                    var locations = locationsRepository.All.ToListWithCheckExists()
                                                       .Where(e => locationIds.Contains(e.Id));
                    // Replaces any previous list on the track; a track with no relations gets an
                    // empty list rather than null.
                    track.LocationList = new List<LocationEntity>(locations);
                }
                return ret;
            }
        }
        /// <summary>
        /// Follows the same steps as All, but over full TrackEntity records, and adds a second pass
        /// that fills SpeakersList from the track-to-speaker relations.
        /// </summary>
        public List<TrackEntity> AllFull()
        {
            using (var scope = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
            using (var trackToLocationRelationsRepository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<TrackToLocationRelation>(scope))
            using (var locationsRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<LocationEntity>(scope))
            using (var specialRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(scope))
            using (var trackToSpeakerRelationsRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackToSpeakerRelation>(scope))
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<TrackEntity>(scope))
            {
                var ret = repository.All.OrderBy(track => track.Name).ToListWithCheckExists();
                foreach (var track in ret)
                {
                    var locationIds = trackToLocationRelationsRepository.All
                                                                        .Where(e => e.TrackId == track.Id)
                                                                        .ToListWithCheckExists()
                                                                        .Select(r => r.LocationId);
                    var locations = locationsRepository.All.ToListWithCheckExists()
                                                       .Where(e => locationIds.Contains(e.Id));
                    track.LocationList = new List<LocationEntity>(locations);

                    // Uses the same lazy-id pattern as the locations above: speaker ids linked to
                    // this track, matched against the full short-speaker table.
                    var speakersIDs = trackToSpeakerRelationsRepository.All
                                                                        .Where(e => e.TrackId == track.Id)
                                                                        .ToListWithCheckExists()
                                                                        .Select(r => r.SpeakerId);
                    var speakers = specialRepository.All.ToListWithCheckExists()
                                            .Where(e => speakersIDs.Contains(e.Id));
                    // As with locations, a track with no speaker relations gets an empty
                    // SpeakersList.
                    track.SpeakersList = new List<SpeakerShortEntity>(speakers);
                }
                return ret;
            }
        }

        public List<TrackShortEntity> AllWithReports()
        {
            using (var scope = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<TrackShortEntity>(scope))
            {
                // The sessions accessor is resolved and queried once per track inside the filter,
                // so tracks with a zero count are dropped before sorting.
                var ret = repository.All.Where(e => Mvx.Resolve<ISessionsAccessor>()
                                                       .EventsCountForTrackId(e.Id) > 0)
                                        .OrderBy(track => track.Name).ToListWithCheckExists();
                return ret;
            }
        }
        /// <summary>
        /// Returns the speakers linked to the given track id through the relation table, in the
        /// cached speaker table's order; an unknown id yields an empty list.
        /// </summary>
        public List<SpeakerShortEntity> HostsForTrackWithId(int id)
        {
            using (var scope = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork())
            using (var eventReportRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(scope))
            using (var speakerRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(scope))
            using (var relationRepository = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackToSpeakerRelation>(scope))
            {
                var speakersIDs = relationRepository.All
                                                    .Where(t => t.TrackId == id)
                                                    .ToListWithCheckExists()
                                                    .Select(r => r.SpeakerId);
                var speakers = speakerRepository.All.ToListWithCheckExists()
                                                .Where(e => speakersIDs.Contains(e.Id));
                var list = new List<SpeakerShortEntity>(speakers);
                return list;
            }
        }
    }
}
