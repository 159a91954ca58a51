/*
 * Reads speakers through short-lived units of work. All returns the short speaker records sorted,
 * while Find returns one full speaker by id, taken either directly or from a short record's Id.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL
{
    class SpeakerAccessor : ISpeakerAccessor
    {
        public List<SpeakerShortEntity> All()
        {
            using (var scope = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<SpeakerShortEntity>(scope))
            {
                // The second OrderBy re-sorts the whole sequence by FirstName; because OrderBy is
                // stable, speakers with equal first names keep their LastName order.
                return repository.All.OrderBy(speaker => speaker.LastName)
                                 .OrderBy(speaker => speaker.FirstName)
                                 .ToListWithCheckExists();
            }
        }

        public SpeakerEntity Find(int id)
        {
            using (var scope = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<SpeakerEntity>(scope))
            {
                // Null when no speaker has that id, since FindById falls back to FirstOrDefault.
                var entity = repository.FindById(id);
                return entity;
            }
        }
        public SpeakerEntity Find(SpeakerShortEntity shortEntity)
        {
            return Find(shortEntity.Id);
        }
    }
}
