/*
 * Backs one downloadable document: a click either starts a download into a temporary file in the
 * native "Documents" folder or opens the final file if it already exists. Events from the download
 * task drive the state. Progress events set Progress. Failure clears the flags, deletes the temp
 * file and raises DownloadFailed. Completion copies the temp file to the final name on a
 * background task, deletes the temp file and then, on the main thread, refreshes bindings and
 * opens the document unless GoneFromScreen is set. "Downloaded" means only that the final file
 * exists.
 */
using System;
using System.Windows.Input;
using System.IO;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.ViewModels;
using Events.Domain.Entities;
using Events.Services;
using Events.Services.Download;
using Cirrious.CrossCore;
using Events.Flurry;
using Directory = System.IO.Directory;

namespace Events.ViewModels
{
	public sealed partial class DocumentViewModel: BaseViewModel
	{
		public event EventHandler DownloadFailed;
		private const string LTAG = "DocumentViewModel";
		private const string IconByExtensionTemplate = "ic_files_{0}";
		private readonly IDownloadTaskFactory _downloadTaskFactory = Mvx.Resolve<IDownloadTaskFactory>();
		private readonly IMvxFileStore _fileStore = Mvx.Resolve<IMvxFileStore>();
		private readonly string _nativePath;
		private readonly string _tmpFileName;
		private readonly IFileOpenService _fileOpenService = Mvx.Resolve<IFileOpenService>();
		private readonly IAnalyticsService _analiticsService = Mvx.Resolve<IAnalyticsService>();

		private readonly DocumentEntity _model;
		/// <summary>
		/// Set for the duration of a click handler; NotLocked reports its inverse as the OnClick
		/// command's CanExecute.
		/// </summary>
		private volatile bool _clickActionLocked;
		private IDownloadAsyncTask _currentTask;
		private bool _inProgress;
		private volatile bool _cancelInProgress;
		private int _progress;
		private volatile bool _showCancel;

		public DocumentViewModel(DocumentEntity model)
		{
			_model = model;
			// The temp file sits beside the final one, e.g. "report.pdf" downloads into
			// "report.pdf.tmp".
			_tmpFileName = string.Format("{0}.tmp", _model.FileName);
			_nativePath = _fileStore.NativePath("Documents");

			// A temp file left by an earlier, unfinished download is deleted so a new download
			// does not start with stale data.
			if (IsTmpFileExists) {
				RemoveTemporaryFiles ();
			}
		}

		private bool IsTmpFileExists {
			get {
				return _fileStore.Exists (FullPath(_tmpFileName));
			}
		}

		private void StartDownloadingOrShowDocument()
		{
			_clickActionLocked = true;
			try {
				// Three cases: not downloaded and idle starts a download, downloaded opens the
				// file, and not downloaded but already in progress does nothing.
				if (!IsDownloaded && !InProgress) {
					_analiticsService.TrackDocumentDownloadStartedEvent(_model.Name ?? string.Empty);
					_currentTask = _downloadTaskFactory.CreateTask(UrlPath, FullPath(_tmpFileName));
					// Handlers are attached before StartAsync so events from the running task
					// reach this model.
					Subscribe(_currentTask);
					InProgress = true;
					ShowCancel = true;
					CancelInProgress = false;
					_currentTask.StartAsync ();
				} else if (IsDownloaded) {
					_analiticsService.TrackDocumentOpenedEvent(_model.Name ?? string.Empty);
					_fileOpenService.OpenFile(FullPath(_model.FileName));
				}
			} finally {
				_clickActionLocked = false;
			}
		}

		private bool NotLocked()
		{
			return !_clickActionLocked;
		}

		private void Cancel()
		{
			_analiticsService.TrackDocumentDownloadCancelledEvent(_model.Name ?? string.Empty);
			Log.Info(LTAG, "Cancel requested");
			Progress = 0;
			ShowCancel = false;
			// CancelInProgress makes CanCancel false, so a second cancel request is refused while
			// this one runs.
			CancelInProgress = true;
			_currentTask.Canceled += OnTaskCanceled;
			_currentTask.Cancel();
		}

		private bool CanCancel()
		{
			return _currentTask != null && !CancelInProgress;
		}

		private string FullPath(string fileName)
		{
			return _fileStore.PathCombine(_nativePath, fileName);
		}

		private void Subscribe(IDownloadAsyncTask task) {
			task.Complete += OnDownloadComplete;
			task.Failed += OnDownloadFailed;
			task.ProgressChanged += OnDownloadProgressChanged;
		}

		private void Unsubscribe(IDownloadAsyncTask task){
			task.Complete -= OnDownloadComplete;
			task.Failed -= OnDownloadFailed;
			task.ProgressChanged -= OnDownloadProgressChanged;
		}

		private void OnDownloadProgressChanged(object sender, DownloadProgressEventArgs e)
		{
			IDownloadAsyncTask t = (sender as IDownloadAsyncTask);
			// Percentage from bytes, e.g. 512000 of 2048000 gives 25.0 and Progress 25; the int
			// cast truncates, so 33.9 becomes 33.
			float progress = ((float)e.DownloadedSize / t.FileSize) * 100;
			Progress = (int) progress;
		}

		private void OnDownloadFailed(object sender, EventArgs e)
		{
			InProgress = false;
			ShowCancel = false;
			CancelInProgress = false;
			// Detaches all three handlers so the finished task no longer updates this model.
			Unsubscribe(sender as IDownloadAsyncTask);
			RemoveTemporaryFiles();
			// The delegate is copied to a local before the null check so a concurrent unsubscribe
			// cannot null it between check and call.
			EventHandler f = DownloadFailed;
			if (f != null) f(this, EventArgs.Empty);
			Log.Info(LTAG, "Download failed!");
		}

		private void RemoveTemporaryFiles()
		{
			string fullPath = FullPath (_tmpFileName);
			if (_fileStore.Exists (fullPath)) {
				_fileStore.DeleteFile (fullPath);
				Log.Debug (LTAG, string.Format ("Removed temp file: {0}", fullPath));
			} else {
				Log.Debug (LTAG, string.Format ("Temporary file {0} not found!", fullPath));
			}
		}

		private void OnDownloadComplete(object sender, EventArgs e)
		{
			// Handlers are removed before the copy starts, so later events from this task are
			// ignored.
			Unsubscribe (sender as IDownloadAsyncTask);
			NotifyDownloadComplete();
			// The copy, the temp-file delete and the ready notification run in order on a
			// background task; if the copy threw, any partial document is removed and the
			// download is handled as failed instead of being reported ready.
			Task.Factory.StartNew (CopyTempfile)
				.ContinueWith(t => {
					if (t.Exception != null) {
						Log.Info(LTAG, "Copy of downloaded file failed");
						// IsDownloaded tests the final file, so a partially written copy is
						// deleted and the document will not be treated as downloaded.
						if (IsDownloaded) _fileStore.DeleteFile(FullPath(_model.FileName));
						OnDownloadFailed(sender, EventArgs.Empty);
						return;
					}
					// The finally makes sure the view is refreshed and the document opened even if
					// deleting the temp file throws.
					try { _fileStore.DeleteFile(FullPath(_tmpFileName)); }
					finally { InvokeOnMainThread(NotifyDocumentReady); }
				});
			Log.Info(LTAG, "Download completed");
		}

		private long CalculateFileSize()
		{
			// Stays -1 when the document is not downloaded or the read callback never runs.
			long size = -1;
			if (IsDownloaded) {
				_fileStore.TryReadBinaryFile (FullPath (_model.FileName), stream => {
					size = stream.Length;
					return true;
				});
			}
			return size;
		}

		private void CopyTempfile()
		{
			_fileStore.TryReadBinaryFile (FullPath (_tmpFileName), (Stream @in) => {
				_fileStore.WriteFile (FullPath (_model.FileName), (Stream @out) => {
					// Streams the temp file into the final file in 4096-byte chunks, without
					// loading the whole file into memory.
					@in.CopyTo(@out, 4096);
				});
				return true;
			});
		}

		private void NotifyDownloadComplete()
		{
		}

		public string Name {
			get {
				return _model.Name;
			}
		}

		public string UrlPath {
			get {
				return _model.UrlPath;
			}
		}

		public string Thumbnail
		{
			// Builds an icon resource name from the extension, e.g. "pdf" gives "ic_files_pdf".
			get{ return String.Format (IconByExtensionTemplate, FileUtils.FileExtension(_model.FileName)); }
		}

		public bool InProgress
		{
			get { return _inProgress; }
			set { 
				if (_inProgress != value) {
					_inProgress = value;
					InvokeOnMainThread (() => {
						RaisePropertyChanged (() => InProgress);
						// NotInProgress is derived from InProgress, so it is raised alongside it.
						RaisePropertyChanged (() => NotInProgress);
					});
				}
			}
		}

		public bool CancelInProgress
		{
			get { return _cancelInProgress; }
			set { 
				if (_cancelInProgress != value) {
					_cancelInProgress = value;
					InvokeOnMainThread (() => RaisePropertyChanged (() => CancelInProgress));
				}
			}
		}

		public bool NotInProgress
		{
			get { return !InProgress; }
		}

		public int Progress
		{
			get { return _progress; }
			set { 
				if (_progress != value) {
					_progress = value;
					InvokeOnMainThread (() => RaisePropertyChanged (() => Progress));
				}
			}
		}

		public bool ShowCancel
		{
			get { return _showCancel; }
			set { 
				if (_showCancel != value) {
					_showCancel = value;
					InvokeOnMainThread (() => {
						RaisePropertyChanged (() => ShowCancel);
						// OnCancel is raised again so the binding fetches a new command and
						// re-evaluates CanCancel.
						RaisePropertyChanged (() => OnCancel);
					});
				}
			}
		}

		public string FileAdditionalInfo
		{
			// Shows a "show document" label once the file exists, otherwise the expected size in
			// readable form.
			get{ return IsDownloaded ? Strings.ShowDocument : FileUtils.HumanReadableFileSize (_model.ExpectedSize); }
		}

		private bool goneFromScreen;
		public bool GoneFromScreen
		{
			get { return goneFromScreen; }
			set { goneFromScreen = value; }
		}

		public ICommand OnClick
		{
			// Each get returns a new command; bindings refresh it through property-change
			// notifications.
			get { return new MvxCommand(StartDownloadingOrShowDocument, NotLocked); }
		}

		public ICommand OnCancel
		{
			get { return new MvxCommand(Cancel, CanCancel); }
		}

		public bool IsDownloaded
		{
			// Checked against the file store on every read, so it reflects deletions made
			// elsewhere at once.
			get { return _fileStore.Exists (FullPath(_model.FileName)); }
		}

		private void NotifyDocumentReady()
		{
			// Runs on the main thread; these two are raised directly because they have no setters
			// of their own.
			RaisePropertyChanged (() => IsDownloaded);
			RaisePropertyChanged (() => FileAdditionalInfo);
			ShowCancel = false;
			CancelInProgress = false;
			InProgress = false;
			// GoneFromScreen stops the file from being opened automatically when the view was left
			// during the download.
			if (!GoneFromScreen) {
				_fileOpenService.OpenFile (FullPath (_model.FileName));
			}
		}
	}
}
