/*
 * Downloads a URL into a file and reports progress, completion, cancellation or failure through
 * events. StartAsync queues DoInBackground on the supplied TaskFactory, so the factory's scheduler
 * decides when the download runs. Cancel only sets a volatile flag that the read loop checks after
 * each chunk. All events are raised on the thread that runs DoInBackground.
 */
using Android.OS;
using Java.Net;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Events.Android.Services.Download
{
	public sealed class DownloadAsyncTask : Events.Services.Download.IDownloadAsyncTask
	{
		private const string LTAG = "DownloadAsyncTask";
		private const int BufferSize = 4096;

		private readonly string _url;
		private readonly string _path;
		private readonly TaskFactory _taskFactory;
		private int _fileSize;
		private volatile bool _isCancelRequested;

		public DownloadAsyncTask(string url, string path, TaskFactory taskFactory)
		{
			_url = url;
			_path = path;
			_taskFactory = taskFactory;
		}

		public event EventHandler Complete;

		public event EventHandler Failed;

		public event EventHandler<Events.Services.Download.DownloadProgressEventArgs> ProgressChanged;

		public event EventHandler Canceled;

		int Events.Services.Download.IDownloadAsyncTask.FileSize
		{
			get
			{
				return _fileSize;
			}
		}

		async Task Events.Services.Download.IDownloadAsyncTask.StartAsync()
		{
			await _taskFactory.StartNew(DoInBackground);
		}

		void Events.Services.Download.IDownloadAsyncTask.Cancel()
		{
			_isCancelRequested = true;
		}

		private void DoInBackground()
		{
			try
			{
				using (var file = new FileStream(_path, FileMode.Create, FileAccess.Write))
				using (var uri = new URL(_url))
				using (var connection = uri.OpenConnection() as HttpURLConnection)
				{
					try
					{
						connection.Connect();
						// ContentLength is -1 when the server does not send a length.
						_fileSize = connection.ContentLength;

						byte[] buffer = new byte[BufferSize];
						int total = 0;

						using (var stream = connection.InputStream)
						{
							int readBytes;
							while ((readBytes = stream.Read(buffer, 0, buffer.Length)) > 0)
							{
								// The check runs after a read, so the chunk just read is dropped,
								// and a cancel is only noticed once more data arrives.
								if (_isCancelRequested)
								{
									throw new OperationCanceledException();
								}

								total += readBytes;

								// With an unknown length no progress is raised. For a 10000-byte
								// file and a 4096-byte buffer, the reported totals are 4096, 8192
								// and 10000.
								if (_fileSize > 0)
								{
									PublishProgress(total);
								}

								file.Write(buffer, 0, readBytes);
							}

							stream.Close();
						}

						file.Close();

						if (Complete != null)
						{
							Complete(this, EventArgs.Empty);
						}
					}
					catch (OperationCanceledException)
					{
						if (connection != null)
						{
							connection.Dispose();
						}

						// The file keeps the bytes already written, because FileMode.Create
						// truncated it at the start.
						if (file != null)
						{
							file.Close();
							file.Dispose();
						}

						if (Canceled != null)
						{
							Canceled(this, EventArgs.Empty);
						}
					}
					catch (Exception ex)
					{
						HandleError(ex);
					}
				}
			}
			catch (Exception ex)
			{
				HandleError(ex);
			}
		}

		/// <summary>
		/// Only the message is logged; Failed carries empty arguments, not the exception.
		/// </summary>
		private void HandleError(Exception ex)
		{
			Events.Services.Log.Warning(LTAG, ex.Message);

			if (Failed != null)
			{
				Failed(this, EventArgs.Empty);
			}
		}

		private void PublishProgress(int readBytes)
		{
			// Copying the delegate to a local keeps it from turning null if a handler unsubscribes
			// between the check and the call.
			var progress = this.ProgressChanged;
			if (progress != null)
			{
				progress(this, new Events.Services.Download.DownloadProgressEventArgs(readBytes));
			}
		}
	}
}
