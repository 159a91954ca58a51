/*
 * Fetches conference info from the server and compares its date version with the cached one. When
 * the versions differ, it stores the new info, fetches updated content (falling back to the cached
 * info on failure) and reads extended content from the database. It then downloads referenced
 * images into conference resources and announces the update through an event and a main-thread
 * notification. Applying the update is a separate step: Begin opens a unit of work, ApplyUpdate
 * writes into it and Commit saves it. ApplyUpdate and Commit need Begin first, or the session is
 * null.
 */
using Events.DAL;
using Events.Domain;
using Events.Domain.Entities;
using Events.DAL.Repository;
using Events.PlatformBridge;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

using static Events.EVResources;
using Events.EVResource;
using Events.Utils;

namespace Events.Services
{
    public class UpdateTransaction
    {
        /// <summary>
        /// Set to the instance whose download produced an update, and cleared again by Commit.
        /// </summary>
        public static UpdateTransaction CurrentTransaction;
        public UpdateTransaction()
        {
            
        }

        /// <summary>
        /// Holds the JSON of the last saved ConferenceInfo.
        /// </summary>
        private const string cachedInfoServerPathsPreferenceKey = "cachedInfoServerPathsPreference";
        private const string cachedInfoDateVersionPreferenceKey = "cachedInfoDateVersionPreference";
        private const string serverPathsSeparator = ",";

        private const string LTAG = "UpdateTransaction";

        /// <summary>
        /// Filled with the server path and the locale, e.g. "S" and "en" give
        /// "S/en/ConferenceInfo.json".
        /// </summary>
        private static readonly string conferenceInfoURLFormat = "{0}/{1}/ConferenceInfo.json";
        private static readonly string updatedContentURLFormat = "{0}/{1}/UpdatedContent.json";
        private static readonly string extendedContentURLFormat = "{0}/{1}/ExtendedUpdatedContent.json";

        private static readonly string DatabaseVersionKey = typeof(UpdateTransaction).FullName + "#DatabaseVersion";

        private IUpdate _currentUpdate = null;
        private IUnitOfWork _currentSession = null;

        /// <summary>
        /// Blocks on the request. A failure surfaces from Wait as an AggregateException and reaches
        /// the caller, since nothing here catches it.
        /// </summary>
        private ConferenceInfo LoadConferenceInfo(string updateServerPath)
        {
			string theUrl = string.Format(conferenceInfoURLFormat, updateServerPath, Locale);
			AsyncStringRequest request = new AsyncStringRequest(theUrl);

			Log.Debug(LTAG, "conferenceinfo url :{0}", theUrl);

			Task<string> task = request.StartAsync();
            task.Wait();

			var conferenceInfo = ConferenceInfo.FromString(task.Result);

			Log.Debug(LTAG, "conferenceinfo loaded :{0}", conferenceInfo);
			return conferenceInfo;
        }

        /// <summary>
        /// Resolved again on every read, so URLs use whatever locale is current at that moment.
        /// </summary>
        private string Locale
        {
            get
            {
                return Mvx.Resolve<ILocaleProvider>().Locale;
            }
        }

        private async Task<string> LoadUpdatedContent(string updateServerPath)
        {
            string theUrl = string.Format(updatedContentURLFormat, updateServerPath, Locale);
            AsyncStringRequest request = new AsyncStringRequest(theUrl);

            return await request.StartAsync();
        }
        private async Task<string> LoadUpdatedExtendedContent(string updateServerPath)
        {
            string theUrl = string.Format(extendedContentURLFormat, updateServerPath, Locale);
            AsyncStringRequest request = new AsyncStringRequest(theUrl);

            return await request.StartAsync();
        }

        /// <summary>
        /// Maps any request failure to null, which DownloadImages reports as a warning.
        /// </summary>
        private async Task<Stream> DownloadImageAsync(string path)
        {
            try
            {
                var request = new AsyncURLRequest(path);
                return await request.StartAsync();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Skips null or blank names. Each image sits in its own try block, so one failing image
        /// does not stop the rest.
        /// </summary>
        private async Task DownloadImages(IList<string> images, string updateServerPath)
        {
            foreach (string imgName in images.Where(i => !string.IsNullOrWhiteSpace(i)))
            {
                try
                {
                    var imagePath = string.Format("{0}/{1}/{2}", updateServerPath, Mvx.Resolve<ILocaleProvider>().Locale, imgName);
                    Log.Debug(LTAG, "Image Path:{0}", imagePath);

                    var stream = await DownloadImageAsync(imagePath);

                    if (stream != null)
                    {
                        // Rewinds the stream before reading, so the whole body is read.
                        stream.Position = 0;
                        var bytes = stream.ReadFully();

                        var localResource = CurrentConferenceResources.GetResource(imgName);

                        // Deletes any existing resource before writing the new bytes.
                        if (localResource.Exists)
                        {
                            localResource.Delete();
                        }

                        localResource.WriteToResource(bytes);

                        stream.Dispose();

                        // Integer division rounds down, e.g. 1500 bytes is logged as 1 Kb.
                        var imgsize = bytes.Length / 1024;
                        Log.Debug(" ~~> ", "Image '{0}' saved sucessfully. Size {1}Kb", imgName, imgsize);
                    }
                    else
                    {
                        Log.Warning(LTAG, "Image '{0}' failed to download (it is not found?)", imgName);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.GetType().Name, ex.Message);
                }
            };
        }

        /// <summary>
        /// Runs five download passes one after another and blocks on each: speaker thumbnails and
        /// images, session thumbnails and images, then afterparty images.
        /// </summary>
        private void DownloadResources(string serverPath, UpdatedContent content, UpdatedExtendedContent extendedContent)
        {
            Log.Warning(LTAG, "Settings updated disabled");
			
            DownloadImages(content.Speakers.Select(s => s.ThumbnailPath).ToList(), serverPath).Wait();
            DownloadImages(content.Speakers.Select(s => s.ImagePath).ToList(), serverPath).Wait();
            DownloadImages(content.Sessions.Select(s => s.ThumbnailPath).ToList(), serverPath).Wait();
            DownloadImages(content.Sessions.Select(s => s.ImagePath).ToList(), serverPath).Wait();
            DownloadImages(extendedContent.AfterpartyImages.Select(s => s.ImageName).ToList(), serverPath).Wait();
        }
        
        /// <summary>
        /// Null arguments throw before the try block. Other failures are only logged.
        /// </summary>
        private async Task DownloadFile(string name, string serverPath)
        {
            if (name == null)
                throw new ArgumentNullException("name");

            if (serverPath == null)
                throw new ArgumentNullException("serverPath");

            try
            {
				Log.Debug(LTAG, "Downloading {0}", name);
                string remoteFilePath = string.Format("{0}/{1}/{2}", serverPath, Mvx.Resolve<ILocaleProvider>().Locale, name);

                AsyncURLRequest request = new AsyncURLRequest(remoteFilePath);
                var resource = CurrentConferenceResources.GetResource(name);
				Log.Debug(LTAG, "Resource: {0}", resource.Name);
                // The existing resource is deleted before the request completes, so a failed
                // download leaves no local copy.
                if (resource.Exists)
                {
                    resource.Delete();
                }
                Stream stream = await request.StartAsync();

                if (stream != null)
                {
					stream.Position = 0;
                    byte[] fileBytes = FileUtils.ReadFully(stream);

                    resource.WriteToResource(fileBytes);

					stream.Dispose();
					
					Log.Debug(LTAG, "File {0} successfully downloaded to {1}", name, resource.Name);
                }
                else
                {
                    Log.Warning(LTAG, "File {0} failed to download: not found", name);					
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.GetType().Name, ex.Message);
            }
        }

        /// <summary>
        /// Writes the info as JSON and also records its DateVersion in the date-version accessor,
        /// which RestoreConferenceInfo reads back.
        /// </summary>
        private void SaveConferenceInfo(ConferenceInfo cachedInfo)
        {
            var prefProvider = Mvx.GetSingleton<AbstractPreferencesProvider>();
            var preference = new Preference(cachedInfoServerPathsPreferenceKey, JsonConvert.SerializeObject(cachedInfo));
            prefProvider.PutPreference(preference);

            Log.Debug(LTAG, "cachedInfo saved into preferences");

            Mvx.Resolve<IDateVersionAccessor>().Version = cachedInfo.DateVersion;
        }

        /// <summary>
        /// Starts from the database copy and replaces it with the preference copy when one exists.
        /// DateVersion always comes from the accessor.
        /// </summary>
        private ConferenceInfo RestoreConferenceInfo()
        {
			var prefProvider = Mvx.GetSingleton<AbstractPreferencesProvider>();
			var preference = prefProvider.GetPreference(cachedInfoServerPathsPreferenceKey);
			ConferenceInfo cachedInfo = ConferenceInfo.LoadFromDatabase();

			if (preference.Value != null)
			{
				cachedInfo = ConferenceInfo.FromString(preference.Value);				
			}
			cachedInfo.DateVersion = Mvx.Resolve<IDateVersionAccessor>().Version;

			return cachedInfo;
        }

		/// <summary>
		/// Returns true only when the server's version differs from the cached one and every later
		/// step finishes.
		/// </summary>
		public async Task<bool> DownloadUpdateAsync()
		{
			// Runs synchronously despite the async signature.
			var info = LoadConferenceInfo(Mvx.Resolve<IServerPreferences>().ServerUrl);

			if (!RestoreConferenceInfo().DateVersion.Equals(info.DateVersion))
			{
				// Saved before the content is fetched. If a later step throws, the next call sees
				// equal versions and returns false.
				SaveConferenceInfo(info);
				UpdatedContent content = null;
				try
				{
					var serversContentStr = await LoadUpdatedContent(Mvx.Resolve<IServerPreferences>().ServerUrl);
					content = UpdatedContent.FromString(serversContentStr);
				}
				catch
				{
					// RestoreConferenceInfo now reads the info just saved, so the fallback is that
					// info's UpdatedContent.
					content = RestoreConferenceInfo().UpdatedContent;
				}

                // Extended content comes from the local database, not the server.
                UpdatedExtendedContent extendedContent = UpdatedExtendedContent.LoadFromDatabase();
                DownloadResources(Mvx.Resolve<IServerPreferences>().ServerUrl, content, extendedContent);
                _currentUpdate = new Update(content, extendedContent);
                CurrentTransaction = this;

                NotifyUpdateDownloaded();

                return true;
			}
			else
			{
				Log.Warning(LTAG, "No data updates available.");
			}

            return false;
		}

        /// <summary>
        /// Ignores the context and runs the parameterless download.
        /// </summary>
        [Obsolete("UpdateContext not used")]
        public async Task<bool> DownloadUpdateAsync(UpdateContext context)
        {
			return await DownloadUpdateAsync();
        }

        private void DownloadSettings()
        {
        }

		#region EventStuff
        /// <summary>
        /// Raised once for each successful download, with the new update.
        /// </summary>
        public event EventHandler<UpdateDownloadEventArgs> UpdateDownload;

		public class UpdateDownloadEventArgs : EventArgs
		{
			private IUpdate _update = null;

			public UpdateDownloadEventArgs(IUpdate update)
			{
				Update = update;
			}

			public IUpdate Update
			{
                get
                {
                    return _update;
                }
                private set
                {
                    _update = value;
                }
			}
		}
		#endregion
        public IUpdate CurrentUpdate
        {
            get
            {
                return _currentUpdate;
            }
        }

		/// <summary>
		/// The event runs on the calling thread, and the UpdateDownloaded notification is queued to
		/// the main thread.
		/// </summary>
		private void NotifyUpdateDownloaded()
		{
			// Copies the delegate, so a handler removed between the null check and the call cannot
			// cause a null invocation.
			EventHandler<UpdateDownloadEventArgs> theEvent = UpdateDownload;
			if (theEvent != null)
			{
				theEvent(this, new UpdateDownloadEventArgs(_currentUpdate));
			}
			Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() => Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.UpdateDownloaded, null));
		}

        /// <summary>
        /// Opens the unit of work that ApplyUpdate and Commit use. Returns this so the calls can be
        /// chained.
        /// </summary>
        public UpdateTransaction Begin()
        {
            _currentSession = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true);
            return this;
        }

        /// <summary>
        /// Lets the update write its changes into the open session.
        /// </summary>
        public UpdateTransaction ApplyUpdate(IUpdate update)
        {
            update.Apply(_currentSession);
            return this;
        }

        /// <summary>
        /// Returns true whenever Save does not throw. An exception from Save leaves the current
        /// update and CurrentTransaction in place.
        /// </summary>
        public bool Commit()
        {
            _currentSession.Save();

			Log.Warning(LTAG, "Settings updated disabled");

            Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.DataIsUpdated, null);
            
            // Clearing both fields means a later update needs a new successful download.
            _currentUpdate = null;
            CurrentTransaction = null;

            return true;
        }
    }
}
