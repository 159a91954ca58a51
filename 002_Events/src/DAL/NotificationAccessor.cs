/*
 * Reads notification records, opening a fresh unit of work and repository for each call and
 * disposing both before the result is returned.
 */
using System.Collections.Generic;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL
{
	public class NotificationAccessor : INotificationAccessor
	{
		public NotificationAccessor ()
		{
		}

		public List<NotificationEntity> All()
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<NotificationEntity>(unitOfWork))
				return repo.All.ToListWithCheckExists();
		}

		public NotificationEntity Find (int id)
		{
			using (var unitOfWork = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
			using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<NotificationEntity>(unitOfWork))
			{
				// Unknown ids get whatever FindById returns, with no extra check here.
				return repo.FindById (id);
			}
		}
	}
}
