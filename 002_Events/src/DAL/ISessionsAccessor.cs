/*
 * Session queries: short entities for all sessions or filtered by location, speaker or track id;
 * full entities by id or from a short entity; an event count per track; and an existence check by
 * id.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL
{
    public interface ISessionsAccessor
    {
        List<EventShortEntity> All();
		
		List<EventShortEntity> AllForLocation(int location);

        List<EventShortEntity> AllForSpeakerId(int speakerId);

        List<EventShortEntity> AllForTrackId(int trackId);

        EventEntity Find(int id);

		EventEntity Find(EventShortEntity shortEntity);

		int EventsCountForTrackId(int trackId);

		bool CheckExists(int eventId);
    }
}
