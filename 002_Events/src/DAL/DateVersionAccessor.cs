/*
 * Persists a single date-version stamp in the DateVersion table. Each get or set opens its own
 * unit of work and repository from the factory and disposes both afterwards.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL
{
	public class DateVersionAccessor : IDateVersionAccessor
	{
		public DateVersionAccessor()
		{
		}

		public DateTime Version
		{
			get
			{
			    using (var session = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
			    using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<DateVersionEntity>(session))
				{
				    var version = repo.All.FirstOrDefault();
					// An empty table reads as DateTime.MinValue.
					return version != null ? version.DateVersion : DateTime.MinValue;
				}

			}
			set
			{
			    using (var session = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork())
			    using (var repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<DateVersionEntity>(session))
				{
					var dateVersion = new DateVersionEntity();
					dateVersion.DateVersion = value;
					// Deleting every row before adding keeps at most one row, so the getter's
					// FirstOrDefault returns the value just written. Save commits the transaction;
					// without it, disposing the unit would roll the change back.
					repo.DeleteAll();
					repo.AddOrUpdate(dateVersion);
					session.Save();
				}
			}
		}
	}
}
