/*
 * Base class for entity accessors. Each call runs the given action inside a new unit of work and a
 * new repository for T. Both are disposed when the action returns or throws, the repository first
 * and then the unit of work.
 */
using System;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL.Accessors
{
    abstract class GenericAbstractAccessor<T> 
        where T: Entity,new ()
    {
		protected readonly IRepositoryFactory _repositoryFactory;

        protected GenericAbstractAccessor(IRepositoryFactory repositoryFactory)
        {
            _repositoryFactory = repositoryFactory;
        }

		protected E InvokeInSessionScope<E>(Func<IRepository<T>, E> scopeAction)
		{
			using (var unit = _repositoryFactory.NewUnitOfWork(true))
			using (var rep = _repositoryFactory.NewRepository<T>(unit))
			{
				// The action must fully materialize its result, for example with ToList, because
				// the repository is disposed as soon as the action returns.
				return scopeAction(rep);
			}
		}

		protected void InvokeInSessionScope(Action<IRepository<T>> scopeAction)
		{
			using (var unit = _repositoryFactory.NewUnitOfWork(true))
			using (var rep = _repositoryFactory.NewRepository<T>(unit))
			{
				scopeAction(rep);
			}
		}
    }
}
