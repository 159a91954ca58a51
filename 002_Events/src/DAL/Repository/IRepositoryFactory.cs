using System;
using Events.Domain.Entities;

namespace Events.DAL.Repository
{
    /// <summary>
    /// Creates repositories bound to a session. NewUnitOfWork opens a transaction unless it is
    /// passed false.
    /// </summary>
    public interface IRepositoryFactory
    {
        /// <summary>
        /// Create new non-generic repository with given type
        /// </summary>
        /// <param name="type">Entity type</param>
        /// <returns>Repository as disposable object</returns>
        IDisposable NewRepository(IUnitOfWork session,Type type);

        /// <summary>
        /// Create new generic repository
        /// </summary>
        /// <typeparam name="I">Entity type</typeparam>
        /// <returns>Repository</returns>
        IRepository<I> NewRepository<I>(IUnitOfWork session) where I : class,IEntity,new();

        /// <summary>
        /// Create new session with transaction support 
        /// </summary>
        IUnitOfWork NewUnitOfWork(bool runTransaction = true);
       
    }
}
