/*
 * Reads event locations: every method takes its own unit of work from the singleton repository
 * factory and disposes it, and any repository it opens, before returning, so callers receive
 * detached results.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL
{
	internal class LocationAccessor : ILocationAccessor
	{
		public LocationAccessor ()
		{
		}

		public List<LocationEntity> All ()
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<LocationEntity>(unitOfWork))
				return repo.All.ToListWithCheckExists();
		}

		public LocationEntity FindWithSession (BaseEventEntity entity)
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<LocationEntity>(unitOfWork)) 
			{
				// Only the event's first LocationList entry counts, and it is reloaded by Id: a
				// list holding locations 7 and 9 yields stored location 7, while an empty list
				// returns null without querying.
				return entity.LocationList.Any() ? repo.FindById (entity.LocationList.First().Id) : null;
			}
		}

		public List<LocationEntity> FindAllWithSession (BaseEventEntity entity)
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (Mvx.Resolve<IRepositoryFactory> ().NewRepository<LocationEntity> (unitOfWork))
			using (Mvx.Resolve<IRepositoryFactory> ().NewRepository<SessionToLocationRelation> (unitOfWork))
				return entity.LocationList.Any()?entity.LocationList : null;
		}

		public LocationEntity GetById(int id)
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<LocationEntity>(unitOfWork))
				return repo.FindById (id);
		}
	}
}
