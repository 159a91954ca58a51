/*
 * Replaces the stored contents of one entity table with a new data set, either inline or as a task
 * on a shared task factory. Merge deletes all rows of T and inserts the given items in order,
 * stopping early once the shared cancellation token is signalled. MergeAsync wraps Merge in a
 * TaskCompletionSource, so callers see true on success, a cancelled task on cancellation, or the
 * exception Merge threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.Services;

namespace Events.DAL.Merger
{
    class GenericMerger<T> : IMerger<T> where T : class, IEntity, new()
    {
        readonly CancellationToken _cancellationToken;
        readonly TaskFactory _taskFactory;

        public GenericMerger(TaskFactory taskFactory, CancellationToken cancellationToken)
        {
            _taskFactory = taskFactory;
            _cancellationToken = cancellationToken;
        }

        public void Merge(IUnitOfWork session, IList<T> data)
        {
            Log.Warning("Merge", "type: {0} data.count:{1}", typeof(T), data == null ? 0 : data.Count);

            using (var repository = Mvx.GetSingleton<IRepositoryFactory>().NewRepository<T>(session))
            {
                // DeleteAll runs before the null check, so null data still empties the table and
                // inserts nothing.
                repository.DeleteAll();
                // TakeWhile rechecks the token before each item, so a cancel keeps the rows
                // inserted so far and skips the rest without throwing.
                if (data != null)
                    foreach (var currentEntity in data.TakeWhile(e => !_cancellationToken.IsCancellationRequested))
                    {
                        repository.Add(currentEntity);
                    }
            }
        }

        public Task<bool> MergeAsync(IUnitOfWork session, List<T> data)
        {
            var tcs = new TaskCompletionSource<bool>();
            // If the token is already cancelled, the returned task is cancelled and no work is
            // scheduled.
            if (_cancellationToken.IsCancellationRequested)
                tcs.SetCanceled();
            else
                _taskFactory.StartNew(
                    s =>
                    {
                        var token = (CancellationToken)s;
                        try
                        {
                            Merge(session, data);
                            // Merge does not throw on cancellation, so this check turns a
                            // mid-merge cancel into OperationCanceledException and hence into a
                            // cancelled task.
                            token.ThrowIfCancellationRequested();
                            var result = tcs.TrySetResult(true);
                            if (!result)
                                throw new Exception("Failed to set async result in Events.DAL.Merger.GenericMerger.MergeAsync");
                        }
                        catch (OperationCanceledException)
                        {
                            var result = tcs.TrySetCanceled();
                            if (!result)
                                throw new Exception("Failed to cancel merger task");
                        }
                        catch (Exception exc)
                        {
                            var result = tcs.TrySetException(exc);
                            if (!result) 
                                throw;
                        }
                    }, _cancellationToken, _cancellationToken)
                    .ContinueWith(t => tcs.TrySetCanceled(), TaskContinuationOptions.OnlyOnCanceled);
            // The continuation handles a token that fires before the scheduled body starts, which
            // cancels the task without ever running Merge.
            return tcs.Task;
        }
    }
}
