/*
 * Read access to document entities: the full list, or one by integer id.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL.Accessors.Interface
{
    public interface IDocumentAccessor
    {
        List<DocumentEntity> All();

        DocumentEntity Find(int id);
    }
}
