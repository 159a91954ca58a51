/*
 * Creates a merger for each entity type; CancellAll is a separate call on the whole factory.
 */
using Events.Domain.Entities;

namespace Events.DAL.Merger
{
    public interface IMergerFactory
    {
        IMerger<T> NewMerger<T>() where T : Entity, new();

        void CancellAll();
    }
}
