using System;
using Events.Services;
using Events.Services.Download;

namespace Events.ViewModels
{
	public sealed partial class DocumentViewModel
	{
		/// <summary>
		/// A cancelled download is reset like a failed one, but no failure is reported.
		/// </summary>
		private void OnTaskCanceled(object sender, EventArgs e)
		{
			var task = sender as IDownloadAsyncTask;
			task.Canceled -= OnTaskCanceled;
			Unsubscribe(task);
			_currentTask = null;
			Progress = 0;
			InProgress = false;
			ShowCancel = false;
			CancelInProgress = false;
			RemoveTemporaryFiles();
			Log.Info(LTAG, "Download canceled");
		}
	}
}
