/*
 * Returns all map point entities and has a separate initialization call.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL.Accessors.Interface
{
    public interface IMapPointAccessor
    {
        List<MapPointEntity> GetAll();

        void Initialize();
    }
}
