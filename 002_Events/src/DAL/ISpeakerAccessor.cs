/*
 * Speaker lookups: short entities for all speakers, and the full entity by id or from a short
 * entity.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL
{
    public interface ISpeakerAccessor
    {
        List<SpeakerShortEntity> All();

        SpeakerEntity Find(int id);

		SpeakerEntity Find(SpeakerShortEntity shortEntity);
    }
}
