/*
 * Writes one parsed content download into storage through a unit of work. Validate checks that
 * every session-style event in the top-level Sessions list has a track id, and Apply runs it first
 * unless it has already run. Apply then gathers sessions from both the list and the tracks,
 * filters events and speakers, and numbers locations. It merges each entity kind with a merger
 * from the IMergerFactory singleton, merging extended content only when it is present. Last, it
 * builds relation rows from the id lists on sessions and tracks and merges those too.
 */
namespace Events.Services
{
#region
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;

using Events.DAL.Merger;
using Events.DAL.Repository;
using Events.Domain;
using Events.Domain.Entities;

using CommerceSession = Events.Domain.Entities.SessionToLocationRelation;
using SpeakerSession = Events.Domain.Entities.SessionToSpeakerRelation;
using TrackLocation = Events.Domain.Entities.TrackToLocationRelation;
using TrackSpeaker = Events.Domain.Entities.TrackToSpeakerRelation;
#endregion
    public class Update : IUpdate
    {
        readonly UpdatedContent _parsedContent;
        readonly UpdatedExtendedContent _parsedExtendedContent;

        bool contentValidated;

        public Update(UpdatedContent content, UpdatedExtendedContent extUpdate)
        {
            _parsedContent = content;
            _parsedExtendedContent
                = extUpdate;
        }

        /// <summary>
        /// Events of other styles are ignored, and an empty or null list passes. Sessions nested
        /// under tracks are not checked here; Apply gives them the owning track's id. The flag is
        /// set whatever the result.
        /// </summary>
        public bool Validate()
        {
            var result =
                (_parsedContent.Sessions ?? Enumerable.Empty<EventEntity>()).Where(session => session.Style == Data.Domain.EventStyle.SessionEvent)
                    .All(session => session.NullableTrackId.HasValue);

            contentValidated = true;
            return result;
        }

        void IUpdate.Apply(IUnitOfWork session)
        {
            if (!contentValidated)
                if (!Validate())
                    throw new InvalidOperationException("Content is invalid");

            // SelectMany is deferred, so the pTrackId assignments happen when AddRange enumerates
            // it below, not here.
            var sessionsFromTracksPath = (_parsedContent.Tracks ?? Enumerable.Empty<TrackEntity>()).SelectMany(
                track =>
                {
                    var sessls = track.Sessions ?? new List<EventEntity>();

                    foreach (var eventEntity in sessls)
                        eventEntity.pTrackId = track.Id;

                    return sessls;
                });

            // When Sessions is non-null this is the parsed list itself, so AddRange appends the
            // track sessions to _parsedContent.Sessions.
            var sessions = _parsedContent.Sessions
                ?? new List<EventEntity>();

            sessions.AddRange(sessionsFromTracksPath);

            // Events missing a start or end time string are dropped before merging and before
            // relation rows are built, so they get no speaker or location links.
            sessions = sessions.Where(e => e.StartTimeString != null && e.EndTimeString != null).ToList();

            // Speakers with neither name are dropped; unlike Sessions and Tracks, Speakers and
            // Locations are read without a null fallback.
            _parsedContent.Speakers
                = _parsedContent.Speakers.Where(sp => sp.LastName != null || sp.FirstName != null).ToList();

            var merger = Mvx.GetSingleton<IMergerFactory>();
            merger.NewMerger<EventEntity>()
                .Merge(session,
                    sessions);

            merger.NewMerger<SpeakerEntity>()
                .Merge(session,
                    _parsedContent.Speakers);

            merger.NewMerger<TrackEntity>()
                .Merge(session,
                    _parsedContent.Tracks);


            // Positions follow ascending Id: ids 7, 3, 9 get positions 1, 0, 2. The entities are
            // updated in place, so the merge below sees them.
            var srcLocations = _parsedContent.Locations.OrderBy(t => t.Id);
            var position = 0;
            foreach (var loc in srcLocations)
            {
                loc.Position = position;
                position++;

            }

            merger.NewMerger<LocationEntity>()
                .Merge(session,
                    _parsedContent.Locations);

            // Extended content is optional; without it, only the base entities and relations are
            // merged.
            if (_parsedExtendedContent != null)
            {
                merger.NewMerger<ImageInfoEntity>()
                    .Merge(session,
                        _parsedExtendedContent.AfterpartyImages);

                merger.NewMerger<TimeCurvatureEntity>()
                    .Merge(session,
                        _parsedExtendedContent.TimeCurvatures);

                merger.NewMerger<DocumentEntity>()
                    .Merge(session,
                        _parsedExtendedContent.Documents);
            }


            // Each id in a session's SpeakersId yields one row: session 5 with speakers 1 and 2
            // gives rows (5,1) and (5,2), and a null list yields none.
            var sessionSpeakers =
                sessions.SelectMany(
                    e =>
                        e.SpeakersId != null
                            ? e.SpeakersId.Select(
                                speakerId => new SpeakerSession { SessionId = e.Id, SpeakerId = speakerId })
                            : new List<SpeakerSession>()).ToList();

            var sessionLocations =
                sessions.SelectMany(
                    e =>
                        e.LocationIds != null
                            ? e.LocationIds.Select(
                                locationId => new CommerceSession { SessionId = e.Id, LocationId = locationId })
                            : new List<CommerceSession>()).ToList();

            Mvx.GetSingleton<IMergerFactory>()
                .NewMerger<SpeakerSession>()
                .Merge(session, sessionSpeakers);

            Mvx.GetSingleton<IMergerFactory>()
                .NewMerger<CommerceSession>()
                .Merge(session, sessionLocations);

            // Track relations are empty when Tracks is null or empty; otherwise LocationIds and
            // Hosts expand to one row per id, like the session relations.
            var trackLocations =
                _parsedContent.Tracks != null && _parsedContent.Tracks.Any()
                    ? _parsedContent.Tracks.SelectMany(
                        e =>
                            e.LocationIds != null
                                ? e.LocationIds.Select(
                                    locationId => new TrackLocation { TrackId = e.Id, LocationId = locationId })
                                : new List<TrackLocation>()).ToList()
                    : new List<TrackLocation>();

            var trackHosts =
                _parsedContent.Tracks != null && _parsedContent.Tracks.Any()
                    ? _parsedContent.Tracks.SelectMany(
                        e =>
                            e.Hosts != null
                                ? e.Hosts.Select(
                                    hostId => new TrackSpeaker { TrackId = e.Id, SpeakerId = hostId })
                                : new List<TrackSpeaker>()).ToList()
                    : new List<TrackSpeaker>();

            Mvx.GetSingleton<IMergerFactory>()
                .NewMerger<TrackToLocationRelation>()
                .Merge(session, trackLocations);

            Mvx.GetSingleton<IMergerFactory>()
                .NewMerger<TrackToSpeakerRelation>()
                .Merge(session, trackHosts);


        }
    }
}
