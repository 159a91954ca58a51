/*
 * Creates download tasks that share one TaskFactory built on a
 * LimitedConcurrencyLevelTaskScheduler given 3, so every download passes through the same
 * scheduler. The file name is used as the destination path.
 */
using System.Threading.Tasks;

namespace Events.Android.Services.Download
{
	public sealed class DownloadTaskFactory : Events.Services.Download.IDownloadTaskFactory
	{
		public DownloadTaskFactory()
		{
		}

		private readonly TaskFactory _taskFactory = new TaskFactory(new LimitedConcurrencyLevelTaskScheduler(3));

		Events.Services.Download.IDownloadAsyncTask Events.Services.Download.IDownloadTaskFactory.CreateTask(string url, string fileName)
		{
			return new DownloadAsyncTask(url, fileName, _taskFactory);
		}
	}
}
