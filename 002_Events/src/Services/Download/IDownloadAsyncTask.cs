using System;
using System.Threading.Tasks;

namespace Events.Services.Download
{
    /// <summary>
    /// Cancellable download that reports completion, failure, cancellation and progress.
    /// </summary>
    public interface IDownloadAsyncTask
    {        
        event EventHandler Complete;

        event EventHandler Failed;

        /// <summary>
        /// Use this event carefuly.
        /// Subscribers must be weak.
        /// </summary>
        event EventHandler<DownloadProgressEventArgs> ProgressChanged;

        event EventHandler Canceled;

        /// <summary>
        /// Stops downloading. If you want to cancel task - use this
        /// DownloadCanceled event dues to network failure
        /// </summary>
        void Cancel();

        /// <summary>
        /// Gets file size.
        /// </summary>
        int FileSize { get;}

        /// <summary>
        /// Starts the download. Outcomes are reported through the events.
        /// </summary>
        Task StartAsync ();
    }
}
