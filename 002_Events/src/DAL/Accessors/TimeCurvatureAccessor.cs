/*
 * Loads every time-curvature entity through a unit of work and repository resolved from the
 * container, returning a list that is built before both are disposed.
 */
using System.Collections.Generic;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL.Accessors
{
    public sealed class TimeCurvatureAccessor
    {
        public List<TimeCurvatureEntity> All()
        {
            var repFactory = Mvx.Resolve<IRepositoryFactory>();
            using (var scope = repFactory.NewUnitOfWork())
            using (var repository = repFactory.NewRepository<TimeCurvatureEntity>(scope))
            {
                // The list is materialized inside the using blocks, so callers never enumerate
                // after the repository and scope are gone.
                return repository.All.ToListWithCheckExists();
            }
        }
    }
}
