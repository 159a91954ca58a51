/*
 * Downloads one URI into a stream the caller supplies, using the MvvmCross REST client. An
 * optional shared ManualResetEvent gates each attempt: the loader waits for it before requesting
 * and resets it in either callback, and the loader never sets it again. Failures are retried until
 * the retry budget runs out. The result is reported through FileDownloaded or DownloadFailed with
 * the name and URI. Each instance can be started only once.
 */
using System;
using System.IO;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Events.Services;

namespace Events.Utils.Threading
{
  class AsyncFileLoader
  {
    public class LoaderEventArgs : EventArgs
    {
      public LoaderEventArgs (string fileName, string uri)
      {
        FileName = fileName;
        Uri = uri;
      }

      string _fileName;

      public string FileName { 
        get { return _fileName; }
        private set { _fileName = value; }
      }

      string _uri;

      public string Uri { 
        get { return _uri; }
        private set { _uri = value; }
      }
    }

    private const string LTag = "AsyncFileLoader";
    private const int bufferSize = 2048;

    /// <summary>
    /// Retries already made; with retryCount 3 the loader makes at most four requests.
    /// </summary>
    private volatile int _retryCount;
    private volatile int _curRetryCount;
    private volatile bool _loaderStarted;

    private IMvxRestClient _downloadClient;
    private IMvxFileStore _fileStore;
    private ManualResetEvent _awaiter;
    private Logger _logger;

    public event EventHandler<LoaderEventArgs> FileDownloaded;
    public event EventHandler<LoaderEventArgs> DownloadFailed;

    public AsyncFileLoader (ManualResetEvent awaiter, string name, int retryCount = 3)
    {
      this._retryCount = retryCount;
      this._downloadClient = Mvx.Resolve<IMvxRestClient> ();
      this._fileStore = Mvx.Resolve<IMvxFileStore> ();
      this._logger = Mvx.Resolve<Logger> ();

      this._awaiter = awaiter;
      _path = name;
    }

    private void NotifyFileDownloaded ()
    {
      if (this.FileDownloaded != null) {
        this.FileDownloaded (this, new LoaderEventArgs (_path, this._uri));
      }
    }

    private void NotifyDownloadFailed ()
    {
      if (this.DownloadFailed != null) {
        this.DownloadFailed (this, new LoaderEventArgs (_path, this._uri));
      }
    }

    private string _uri;
    private Stream _stream;
    private string _path;
    private object _syncCtx = new object ();

    public void StartLoad (string uri, Stream outStream)
    {
      // The loader is one-shot, so a second call throws even after the first finishes.
      if (this._loaderStarted) {
        throw new InvalidOperationException ("loader already started");
      }

      this._loaderStarted = true;

      this._uri = uri;
      this._stream = outStream;

      this.DownloadFile ();
    }

    void DownloadFile ()
    {
      var req = new MvxRestRequest (this._uri, "GET", "application/json", null);

      // WaitOne blocks this thread while signal is reset
      if (this._awaiter != null) {
        // Blocks the calling thread until the gate is set. For retries, that thread is the failure
        // callback's.
        this._awaiter.WaitOne ();
      }

      this._downloadClient.MakeRequest (req, OnDownloadFileSuccess, OnDownloadFileFailed);
    }

    void OnDownloadFileSuccess (MvxStreamRestResponse response)
    {
      // reset our awaiter to prevent simultaneous downloads
      if (this._awaiter != null) {
        this._awaiter.Reset ();
      }

      response.Stream.CopyTo (this._stream);
			this._stream.Flush ();

			// The output stream is disposed here, so the caller cannot write to it afterwards.
			this._stream.Dispose ();
			response.Stream.Dispose ();

      this.NotifyFileDownloaded ();
    }

    void OnDownloadFileFailed (Exception ex)
    {
      if (this._awaiter != null) {
        this._awaiter.Reset ();
      }

      // The lock keeps the retry check and increment together.
      lock (_syncCtx) {
        if (this._curRetryCount < this._retryCount) {
          ++this._curRetryCount;

          // The gate was just reset above, so this retry blocks until something else sets it.
          DownloadFile ();
        } else {
          // When retries are used up, the stream is disposed before failure is reported.
          this._stream.Dispose ();

          this.NotifyDownloadFailed ();
        }
      }
    }
  }
}
