/*
 * Merges a list of entities into storage within the given unit of work. The async variant returns
 * a boolean result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Events.DAL.Repository;
using Events.Domain.Entities;

namespace Events.DAL.Merger
{
    public interface IMerger<T> where T : IEntity, new()
    {
        void Merge(IUnitOfWork session,IList<T> data);

        Task<bool> MergeAsync(IUnitOfWork session,List<T> data);
    }
}
