/*
 * Hands out GenericMerger instances that take their task factory and cancellation token from one
 * FactoryAsyncHelper. A single CancellAll call therefore reaches every merger this factory
 * instance produced.
 */
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain;
using Events.Domain.Entities;
using Events.Services;

namespace Events.DAL.Merger
{
    sealed class MergerFactory : IMergerFactory
    {
        const int ThreadsCount = 2;
        /// <summary>
        /// Created once per factory instance with ThreadsCount and shared by every merger it
        /// creates.
        /// </summary>
        readonly FactoryAsyncHelper _asyncHelper = new FactoryAsyncHelper(ThreadsCount);

        public IMerger<T> NewMerger<T>() where T : Entity, new()
        {
            return new GenericMerger<T>(_asyncHelper.TaskFactory, _asyncHelper.CancellationToken);
        }

        public void CancellAll()
        {
            _asyncHelper.Cancel();
        }
    }

    static class MergerHelper
    {
        public static void MergeData(string dataName, object data)
        {
            var factory = Mvx.Resolve<IMergerFactory>();
            var type = EntitiesHelper.EntityTypeForName(dataName);
        }
    }
}
