namespace Events.Services.Download
{
    /// <summary>
    /// Creates download tasks for a URL and file name.
    /// </summary>
    public interface IDownloadTaskFactory
    {
        /// <summary>
        /// Creates download async task and adds it to TaskTracker
        /// </summary>
        /// <returns>Cancellable downloading task</returns>
        /// <param name="url">Document path.</param>
        /// <param name="fileName">File name.</param>
        IDownloadAsyncTask CreateTask(string url, string fileName);
    }
}
