/*
 * Generic disposable repository for one entity type: add, add-or-update, delete one or all,
 * enumerate, find by int id, and an event raised on update.
 */
using System;
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL.Repository
{
	public interface IRepository<I> : IDisposable where I : class,IEntity
	{
        event EventHandler RepositoryUpdated;

        void Add(I w);

	    void AddOrUpdate(I w);

	    void Delete(I entity);

        void DeleteAll();

		IEnumerable<I> All { get; }

		I FindById(int id);
	}
}
