/*
 * Reads document records for callers of the accessor interface. Each method opens its own unit of
 * work and a document repository from the singleton repository factory, runs one query, and
 * disposes both before returning, so no repository state carries over between calls.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;

namespace Events.DAL.Accessors
{
    internal class DocumentAccessor : IDocumentAccessor
    {

        #region IDocumentAccessor implementation
        List<DocumentEntity> Events.DAL.Accessors.Interface.IDocumentAccessor.All ()
        {
            using (IUnitOfWork c_w = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
            {
                using (IRepository<DocumentEntity> repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<DocumentEntity>(c_w))
                {
                    // ToList runs the query while the repository and unit of work are still open,
                    // and the caller gets the documents sorted by Name in ascending order.
                    return repo.All.OrderBy(doc => doc.Name).ToList();
                }
            }
        }

        DocumentEntity Events.DAL.Accessors.Interface.IDocumentAccessor.Find (int id)
        {
            using (IUnitOfWork c_w = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
            {
                using (IRepository<DocumentEntity> repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<DocumentEntity>(c_w))
                {
                    return repo.FindById(id);
                }
            }
        }

        #endregion
    }
}
