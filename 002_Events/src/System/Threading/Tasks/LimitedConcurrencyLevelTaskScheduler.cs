/*
 * TaskScheduler that keeps queued tasks in a linked list and runs them on thread-pool workers.
 * QueueTask starts a new worker only while fewer workers than the limit are running. Each worker
 * takes tasks from the front until it finds the list empty, then counts itself off. The lock on
 * the list guards both the list and the worker count.
 */
using System.Collections.Generic;
using System.Linq;

namespace System.Threading.Tasks
{
    /// <summary>
    /// Runs queued tasks on the thread pool with at most the given number running at once, in
    /// queue order.
    /// </summary>
    public class LimitedConcurrencyLevelTaskScheduler : TaskScheduler
    {
        private readonly LinkedList<Task> _tasks = new LinkedList<Task>();
        private readonly int _maxDegreeOfParallelism;
        private int _runningWorkers;

        public LimitedConcurrencyLevelTaskScheduler(int maxDegreeOfParallelism)
        {
            if (maxDegreeOfParallelism < 1)
                throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
            _maxDegreeOfParallelism = maxDegreeOfParallelism;
        }

        public override int MaximumConcurrencyLevel
        {
            get { return _maxDegreeOfParallelism; }
        }

        protected override void QueueTask(Task task)
        {
            lock (_tasks)
            {
                _tasks.AddLast(task);
                // Example with a limit of 2: a third task queued while two workers run only joins
                // the list, and one of the running workers picks it up later.
                if (_runningWorkers < _maxDegreeOfParallelism)
                {
                    _runningWorkers++;
                    ThreadPool.UnsafeQueueUserWorkItem(_ => RunQueuedTasks(), null);
                }
            }
        }

        private void RunQueuedTasks()
        {
            while (true)
            {
                Task next;
                lock (_tasks)
                {
                    if (_tasks.Count == 0)
                    {
                        // The count drops under the same lock that found the list empty, so a task
                        // queued right after this either sees a free worker slot or is picked up
                        // by a worker that is still running.
                        _runningWorkers--;
                        return;
                    }
                    next = _tasks.First.Value;
                    _tasks.RemoveFirst();
                }
                TryExecuteTask(next);
            }
        }

        /// <summary>
        /// Inline execution is refused so the limit also holds for waited-on tasks.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return false;
        }

        protected override bool TryDequeue(Task task)
        {
            lock (_tasks)
                return _tasks.Remove(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (_tasks)
                return _tasks.ToArray();
        }
    }
}
