/*
 * Implements the event-questions accessor for Android. Fetching, posting and deleting questions
 * use an Azure Mobile Services table, resolved from the IoC container on each call. Device
 * registration instead uses a push notification hub built lazily from the injected settings. Fetch
 * filters by event id and orders by creation time; on any exception it logs and returns null
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;
using Events.Services;
using System.Linq.Expressions;
using Events.Data.General;
using Events.IOC;
using ByteSmith.WindowsAzure.Messaging;
using System.Threading.Tasks;
using Events.Android.Azure;
using Microsoft.WindowsAzure.MobileServices;

namespace Events.Android
{
	/// <summary>
	/// Registered once per app session and created only when first resolved.
	/// </summary>
	[Implementation(Scope = Scope.AppSession, Lazy = true)]
	public class AndroidAzureAccessor : IEventQuestionsAccessor
	{
		private readonly AndroidNotificationSettingsManager _settings;
		private const string LTAG = "AndroidQuestionsAccessor";

		public AndroidAzureAccessor (AndroidNotificationSettingsManager settings)
		{
			_settings = settings;
		}

		private NotificationHub _hub;

		private NotificationHub Hub
		{
			get
			{
				// The hub is built on first access, so the hub name and connection string are read
				// then, not in the constructor.
				if (_hub == null)
				{
					_hub = new NotificationHub(_settings.NotificationHub, _settings.ConnectionString);
				}

				return _hub;
			}
			set
			{
				_hub = value;
			}
		}

		async Task<List<EventQuestion>> IEventQuestionsAccessor.FetchAsync (int eventId)
		{
			try {

				return await Mvx.Resolve<AzureServices>().GetTable<EventQuestion>()
					.Where (q => q.EventId == eventId)
					.OrderBy (q => q.__createdAt)
					.ToListAsync();
				
			} catch (Exception exception) {
				Log.Debug (LTAG, "Failed tp fetch question", exception.Message);

				// Callers get null on failure, which is distinct from an empty list for an event
				// with no questions.
				return null;
			}
		}

		async Task IEventQuestionsAccessor.PostQuestionAsync (EventQuestion question)
		{
			await Mvx.Resolve<AzureServices>().GetTable<EventQuestion>().InsertAsync (question);
		}

		async Task IEventQuestionsAccessor.DeleteQuestionAsync (EventQuestion question)
		{
			await Mvx.Resolve<AzureServices>().GetTable<EventQuestion>().DeleteAsync (question);
		}

		async Task IEventQuestionsAccessor.InsertDevice (Device device)
		{

			try
			{
				//Unregister existing registrations
				await Hub.UnregisterAllAsync(device.DeviceToken);

				//Register with tag
				var tags = new List<string>();
				tags.Add(_settings.NotificationTag);
				// Removing every earlier registration for this token first means registering under
				// the tag replaces the old registration rather than adding another.
				Registration registration = await Hub.RegisterNativeAsync(device.DeviceToken, tags);
				
				if (registration == null)
				{
					Log.Debug("Push", "Error calling Unregister: {0}", registration);
				}
			}
			catch (Exception)
			{
			}			
		}
	}
}
