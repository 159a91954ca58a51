/*
 * Reads every image-info entity through the repository layer. Each read opens its own unit of work
 * and repository from the resolved repository factory, and disposes both before it returns.
 */
using Events.Domain;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Cirrious.CrossCore.Plugins;

namespace Events.DAL
{
    class AfterpartyAccessor : IAfterpartyAccessor
    {
        /// <summary>
        /// Does one full read when constructed and calls Save on the unit of work before the
        /// repository and the session are disposed.
        /// </summary>
        public AfterpartyAccessor()
        {
            using (var session = Mvx.Resolve<IRepositoryFactory>().NewUnitOfWork(true))
            {
                using (var repository = Mvx.Resolve<IRepositoryFactory>().NewRepository<ImageInfoEntity>(session))
                {
                    var entities = repository.All.ToListWithCheckExists();
                    session.Save();
                }
            }
        }

        /// <summary>
        /// Returns a new list on every call. The nested usings dispose the repository before the
        /// unit of work.
        /// </summary>
        public List<ImageInfoEntity> All()
        {
            using (var session = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<ImageInfoEntity>(session))
            {
                return repository.All.ToListWithCheckExists();
            }
        }
    }
}
