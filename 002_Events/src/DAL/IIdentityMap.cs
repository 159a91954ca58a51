using System;
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL
{
	/// <summary>
	/// Per-type cache of entities keyed by id. The Find overloads return null on a miss.
	/// </summary>
	public interface IIdentityMap
	{
		/// <summary>
		/// Find entity with id
		/// </summary>
		/// <typeparam name="I">Entity type </typeparam>
		/// <param name="id">Id</param>
		/// <returns>Entity with same id, null if not found.</returns>
		I Find<I>(long id) where I : class, IEntity;

		/// <summary>
		/// Find entity with id
		/// </summary>
		/// <typeparam name="I">Entity type</typeparam>
		/// <param name="o">Object with required id</param>
		/// <returns>Entity with same id, null if not found.</returns>
		I Find<I>(I o) where I : class, IEntity;

		/// <summary>
		/// Adds entity to cache
		/// </summary>
		/// <param name="entity">Entity.</param>
		void Add(IEntity entity);

		/// <summary>
		/// Clear cache
		/// </summary>
		/// <typeparam name="I">Type of entities to clear</typeparam>
		void Clear<I>() where I : class, IEntity;

		/// <summary>
		/// Add entities to cache
		/// </summary>
		/// <typeparam name="I">Entity type</typeparam>
		/// <param name="tableData">Table data containing entities</param>
		void AddTable<I>(IEnumerable<I> tableData) where I : class, IEntity;

		/// <summary>
		/// Get entities stored in cache
		/// </summary>
		/// <returns>Entities</returns>
		/// <typeparam name="I">Entity type</typeparam>
		IEnumerable<I> GetTable<I>(Func<IEnumerable<I>> loadIfNeeded = null) where I : class, IEntity;
	}
}
