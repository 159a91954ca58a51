/*
 * Event arguments that carry a download progress value. The value is set in the constructor and
 * exposed as DownloadedSize.
 */
namespace Events.Services.Download
{
    using System;

    public sealed class DownloadProgressEventArgs : EventArgs
    {
        public DownloadProgressEventArgs(int progress)
        {
            this.DownloadedSize = progress;
        }

        public int DownloadedSize { get; private set; }
    }
}
