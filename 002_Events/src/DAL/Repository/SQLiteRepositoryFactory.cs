/*
 * Creates SQLite-backed repositories and units of work. Every unit of work opens against the
 * context of the current conference, taken from the resolved IConferenceManager.
 */
using System;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL.Repository
{
	public class SQLiteRepositoryFactory : IRepositoryFactory
	{
		public SQLiteRepositoryFactory()
		{
		}

		#region IRepositoryFactory Members

		public IDisposable NewRepository(IUnitOfWork session, Type type)
		{
			// This overload builds GenericSQLiteRepository for a runtime type by reflection and
			// passes the session to its constructor. The result is returned as IDisposable, or
			// null if the instance is not one.
			Type genericType = typeof(GenericSQLiteRepository<>).MakeGenericType(new[] {type});
			return Activator.CreateInstance(genericType, new object[] {session}) as IDisposable;
		}

		public IRepository<I> NewRepository<I>(IUnitOfWork session) where I : class, IEntity, new()
		{
			return new GenericSQLiteRepository<I>(session);
		}

		public IUnitOfWork NewUnitOfWork(bool runTransaction = true)
		{
			// A transaction is requested unless the caller passes false.
			return new SQLiteUnitOfWork(Mvx.Resolve<IConferenceManager>().CurrentConferece.Context, runTransaction);
		}

		#endregion
	}
}
