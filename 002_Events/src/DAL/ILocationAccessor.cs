/*
 * Location lookups: all locations, one by integer id, or the one or all locations tied to a given
 * event entity.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL
{
    public interface ILocationAccessor
    {
        List<LocationEntity> All();

        LocationEntity FindWithSession(BaseEventEntity entity);

        List<LocationEntity> FindAllWithSession(BaseEventEntity entity);

        LocationEntity GetById (int id);
    }
}
