using System.Threading;
using System.Threading.Tasks;

namespace Events.DAL
{
    /// <summary>
    /// Factory Async Helper
    /// </summary>
    internal sealed class FactoryAsyncHelper 
    {
        /// <summary>
        /// Task Factory
        /// </summary>
        private readonly TaskFactory _taskFactory;

        /// <summary>
        /// Cancellation Token Source
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="FactoryAsyncHelper" /> class.
        /// </summary>
        /// <param name="threads">The threads.</param>
        public FactoryAsyncHelper(int threads)
        {
            _cancellationTokenSource = new CancellationTokenSource();
            // Tasks started through this factory run on a scheduler limited to the given number of
            // threads.
            var lcts = new LimitedConcurrencyLevelTaskScheduler(threads);
            _taskFactory = new TaskFactory(lcts);
        }

        /// <summary>
        /// Gets the cancellation token.
        /// </summary>
        /// <value>The cancellation token.</value>
        public CancellationToken CancellationToken
        {
            get
            {
                return _cancellationTokenSource.Token;
            }
        }

        /// <summary>
        /// Gets the task factory.
        /// </summary>
        /// <value>The task factory.</value>
        public TaskFactory TaskFactory
        {
            get
            {
                return _taskFactory;
            }
        }

        /// <summary>
        /// Cancel this instance.
        /// </summary>
        public void Cancel()
        {
            // The old source is disposed and replaced, so tokens taken earlier stay cancelled
            // while later callers get a fresh token.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
        }
    }
}
