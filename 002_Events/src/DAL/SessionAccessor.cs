/*
 * Builds lists of sessions, and single sessions, by reading the stored event rows and joining in
 * their speakers, locations and track from separate repositories. Each public method resolves the
 * repository factory through the MvvmCross IoC container and opens its own unit of work. It
 * creates every repository it needs on that unit, so all reads in one call share it and everything
 * is disposed when the call returns. Speakers and locations are linked through relation rows keyed
 * by session id, while the track is looked up directly by the event's pTrackId. Sessions whose
 * Style is FillerEvent are left out of the track-based list and count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.Services;

namespace Events.DAL {
	public class SessionAccessor : ISessionsAccessor {
		#region ISessionsAccessor implementation

        /// <summary>
        /// Returns every session with speakers, locations, track and track name filled in. Any
        /// exception while joining is logged with its stack trace, and the method then returns null
        /// instead of a list, so callers must handle null as well as an empty list.
        /// </summary>
        public List<EventShortEntity> All()
        {
            // Every repository is created on the same unit of work, and the nested usings dispose
            // them innermost first, with the unit of work last.
            using (IUnitOfWork uow = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
                using (IRepository<EventShortEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(uow))
                    using (IRepository<SessionToSpeakerRelation> repositorySessionToSpeaker = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToSpeakerRelation>(uow))
                        using (IRepository<LocationEntity> repositoryLocations = Mvx.Resolve<IRepositoryFactory>().NewRepository<LocationEntity>(uow))
                            using (IRepository<SessionToLocationRelation> repositorySessionToLocation = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToLocationRelation>(uow))
                                using (IRepository<SpeakerShortEntity> repositorySpeakers = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(uow))
                                    using (IRepository<TrackShortEntity> repositoryTracks = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uow))
                                    {
                                        try
                                        {
                                            // The events are materialized first because each one
                                            // is modified in the loop, and this same list is
                                            // returned.
                                            var eventsList = repositoryEvents.All.ToListWithCheckExists();
                                            foreach (var entity in eventsList)
                                            {
                                                // The relation rows for this session are
                                                // materialized and then projected lazily to speaker
                                                // ids, and Contains on the next line walks that
                                                // projection for each speaker. Example: relation
                                                // rows (session 7, speaker 3) and (session 7,
                                                // speaker 5) give ids 3 and 5, so only speakers 3
                                                // and 5 are kept.
                                                var speakersIDs = repositorySessionToSpeaker.All.Where(e => e.SessionId == entity.Id).ToListWithCheckExists().Select(r => r.SpeakerId);
                                                // The whole speaker table is read again for every
                                                // session and filtered in memory, so the work grows
                                                // with the number of sessions times the number of
                                                // speakers.
                                                var speakers = repositorySpeakers.All.ToListWithCheckExists().Where(e => speakersIDs.Contains(e.Id));
                                                entity.SpeakersList = new List<SpeakerShortEntity>(speakers);

                                                var locationIds= repositorySessionToLocation.All.Where(e => e.SessionId == entity.Id).ToListWithCheckExists().Select(r => r.LocationId) ;
                                                var locations=repositoryLocations.All.ToListWithCheckExists().Where(e => locationIds.Contains(e.Id));
                                                entity.LocationList=new List<LocationEntity>(locations);

                                                // FindById may yield no track for a pTrackId, which
                                                // is why TrackStr is only copied when TrackShort is
                                                // not null. Otherwise TrackStr keeps whatever the
                                                // stored row held.
                                                entity.TrackShort=repositoryTracks.FindById(entity.pTrackId);
                                                if (entity.TrackShort != null)
                                                {
                                                    entity.TrackStr = entity.TrackShort.Name;
                                                }
                                            }
                                            return eventsList;
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error("SessionAccessor", "e: " + ex.StackTrace);
                                        }
                                        return null;
                                    }
        }
        /// <summary>
        /// Returns the sessions held at one location id. Unlike All, it fills only speakers and
        /// track, sets no TrackStr or rebuilt LocationList, and lets exceptions propagate.
        /// </summary>
        public List<EventShortEntity> AllForLocation(int location)
        {
            using (IUnitOfWork uow = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
                using (IRepository<EventShortEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(uow))
                    using (IRepository<SessionToSpeakerRelation> repositorySessionToSpeaker = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToSpeakerRelation>(uow))
                        using (IRepository<SpeakerShortEntity> repositorySpeakers = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(uow))
                            using (IRepository<TrackShortEntity> repositoryTracks = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uow))
            {
                // The filter reads the LocationList already on the stored rows, not the
                // session-to-location relation table, and a session with an empty LocationList
                // never satisfies Any.
                var eventsList = repositoryEvents.All.Where(s => s.LocationList.Any(l => l.Id == location)).ToListWithCheckExists();
                foreach (var entity in eventsList)
                {
                    var speakersIDs = repositorySessionToSpeaker.All.Where(e => e.SessionId == entity.Id).ToListWithCheckExists().Select(r => r.SpeakerId);
                    var speakers = repositorySpeakers.All.ToListWithCheckExists().Where(e => speakersIDs.Contains(e.Id));
                    entity.SpeakersList = new List<SpeakerShortEntity>(speakers);
                    entity.TrackShort=repositoryTracks.FindById(entity.pTrackId);
                }

                return eventsList;
			}
		}

		/// <summary>
		/// Finds the sessions a speaker takes part in. It first collects session ids from relation
		/// rows carrying that speaker id, then keeps the events whose Id is among them.
		/// </summary>
		public List<EventShortEntity> AllForSpeakerId(int speakerId)
		{
			using (IUnitOfWork uow = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
				using (IRepository<EventShortEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(uow))
				using (IRepository<SessionToSpeakerRelation> repositorySessionToSpeaker = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToSpeakerRelation>(uow))
				using (IRepository<SpeakerShortEntity> repositorySpeakers = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(uow))
				using (IRepository<TrackShortEntity> repositoryTracks = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uow)) {
					var sessionsIds = repositorySessionToSpeaker.All.Where(e => e.SpeakerId == speakerId).ToListWithCheckExists().Select(r => r.SessionId); 

					// Example: relation rows (session 4, speaker 9) and (session 6, speaker 9)
					// with speakerId 9 give ids 4 and 6, so only events 4 and 6 are loaded.
					var eventsList = repositoryEvents.All.Where(s => sessionsIds.Contains(s.Id)).ToListWithCheckExists();
					foreach (var entity in eventsList) {
						// Each returned session gets its full speaker list, not only the requested
						// speaker, so co-speakers appear as well.
						var speakersIDs = repositorySessionToSpeaker.All.Where(e => e.SessionId == entity.Id).ToListWithCheckExists().Select(r => r.SpeakerId);
						var speakers = repositorySpeakers.All.ToListWithCheckExists().Where(e => speakersIDs.Contains(e.Id));
						entity.SpeakersList = new List<SpeakerShortEntity>(speakers);
						entity.TrackShort = repositoryTracks.FindById(entity.pTrackId);
                        Log.Debug("AllForSpeakerId","trackid: {0} track: {1}",entity.pTrackId, entity.TrackShort);

					}
					return eventsList;
				}
		}

		/// <summary>
		/// Returns the sessions of one track with speakers and track filled in.
		/// </summary>
		public List<EventShortEntity> AllForTrackId(int trackId)
        {
            using (IUnitOfWork uow = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
                using (IRepository<EventShortEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(uow))
                    using (IRepository<SessionToSpeakerRelation> repositorySessionToSpeaker = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToSpeakerRelation>(uow))
                        using (IRepository<SpeakerShortEntity> repositorySpeakers = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(uow))
                            using (IRepository<TrackShortEntity> repositoryTracks = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uow))
			{
				var eventsList = repositoryEvents.All.Where(e=>e.pTrackId==trackId).ToListWithCheckExists();
				foreach(var entity in eventsList)
					{
						var speakersIDs = repositorySessionToSpeaker.All.Where(e => e.SessionId == entity.Id).ToListWithCheckExists().Select(r => r.SpeakerId);
						var speakers = repositorySpeakers.All.ToListWithCheckExists().Where(e => speakersIDs.Contains(e.Id));
						entity.SpeakersList = new List<SpeakerShortEntity>(speakers);
                        entity.TrackShort=repositoryTracks.FindById(entity.pTrackId);
					}
                // Filler events are dropped only after enrichment, and ToList builds a new list.
                // Example: four sessions on track 2, one of them with FillerEvent style, return
                // three.
                eventsList = eventsList.Where(e => e.Style != Data.Domain.EventStyle.FillerEvent).ToList();

				return eventsList;
            }
        }

        /// <summary>
        /// Counts sessions on a track using the same pTrackId filter and filler exclusion as
        /// AllForTrackId, so for the same trackId the count equals that list's length.
        /// </summary>
        public int EventsCountForTrackId(int trackId) 
        {
            using (IUnitOfWork uov = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
                using (IRepository<EventShortEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventShortEntity>(uov))
                    using (IRepository<TrackShortEntity> repositoryEventsTrack = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uov))
            {
                var eventsList = repositoryEvents.All.Where(e=> e.pTrackId==trackId).ToListWithCheckExists();

                foreach (var entity in eventsList)
                {
                    // TrackShort is set on each entity here, but the count below depends only on
                    // Style.
                    entity.TrackShort = repositoryEventsTrack.FindById(entity.pTrackId);
                }

                var count=	eventsList.Where(e => e.Style != Data.Domain.EventStyle.FillerEvent).Count();

                return count;
            }
        }

        /// <summary>
        /// Loads the full EventEntity for one id and fills speakers, track, favorite flag,
        /// locations and track name. If FindById yields null for an id that is not stored, reading
        /// result.Id on the next line throws NullReferenceException, and nothing here catches it.
        /// </summary>
        public EventEntity Find(int id)
        {
            using (IUnitOfWork uow = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
                using (IRepository<EventEntity> repositoryEvents = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventEntity>(uow))
                    using (IRepository<SessionToSpeakerRelation> repositorySessionToSpeaker = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToSpeakerRelation>(uow))
                        using (IRepository<SpeakerShortEntity> repositorySpeakers = Mvx.Resolve<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(uow))
                            using (IRepository<LocationEntity> repositoryLocations = Mvx.Resolve<IRepositoryFactory>().NewRepository<LocationEntity>(uow))
                                using (IRepository<SessionToLocationRelation> repositorySessionToLocation = Mvx.Resolve<IRepositoryFactory>().NewRepository<SessionToLocationRelation>(uow))
                                    using (IRepository<TrackShortEntity> repositoryTracks = Mvx.Resolve<IRepositoryFactory>().NewRepository<TrackShortEntity>(uow))

            {
               var result=repositoryEvents.FindById(id);
				var speakersIDs = repositorySessionToSpeaker.All.Where(e => e.SessionId == result.Id).ToListWithCheckExists().Select(r => r.SpeakerId);
				var speakers = repositorySpeakers.All.ToListWithCheckExists().Where(e => speakersIDs.Contains(e.Id));
                result.TrackShort=repositoryTracks.FindById(result.pTrackId);
                result.SpeakersList= new List<SpeakerShortEntity>(speakers);
                // The favorite flag is not read from the event row. It is true when the id storage
                // holds this session id under FavoriteKey.
                result.Favorite=Mvx.Resolve<IIdStorage>().ContainsIdForKey(result.Id, IdStorageKeys.FavoriteKey);
                var locationIds = repositorySessionToLocation.All.Where(e => e.SessionId == result.Id).ToListWithCheckExists().Select(r => r.LocationId);
                var locations = repositoryLocations.All.ToListWithCheckExists().Where(e => locationIds.Contains(e.Id));
				result.LocationList=new List<LocationEntity>(locations);
               if (result.TrackShort != null)
                {
                    result.TrackStr = result.TrackShort.Name;
                }
                return result;
            }
            
        }

        public EventEntity Find(EventShortEntity shortEntity)
        {
            // Reads the short entity's Id, so a null shortEntity throws before any repository is
            // opened.
            return Find(shortEntity.Id);
        }

        /// <summary>
        /// Opens its own unit of work only to test whether an event row with this id is stored,
        /// without loading any relations.
        /// </summary>
        public bool CheckExists(int eventId)
        {
            using (IUnitOfWork uov = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(false))
            using (IRepository<EventEntity> repository = Mvx.Resolve<IRepositoryFactory>().NewRepository<EventEntity>(uov))
                {
                    return repository.FindById(eventId) != null;
                }
        }
        #endregion
    }
}
