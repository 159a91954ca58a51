/*
 * Turns app-level analytics calls into Flurry events. Each Track method builds a fresh string
 * dictionary of parameters and passes it, with a name from AnalyticsDefaults, to a helper that
 * calls IAPIDefinitionFlurry and writes a debug log line. Timed events are opened by one call and
 * closed by a matching call with the same name. App foreground, screen foreground, side bar
 * visibility and the "now on" screen work this way. The Flurry binding is resolved from the Mvx
 * container when the service is constructed and kept for its lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Util;
using Cirrious.CrossCore;
using Events.Domain.Entities;

namespace Events.Flurry
{
	public class AnalyticsService : IAnalyticsService
	{
		/// <summary>
		/// Resolved once in the constructor, so IAPIDefinitionFlurry must already be registered
		/// with Mvx when this service is created.
		/// </summary>
		IAPIDefinitionFlurry APIDefinitionFlurry;
		const string FLURRY_LOG_TAG = "FLURRY_TAG";

		public AnalyticsService ()
		{
			this.APIDefinitionFlurry = Mvx.Resolve<IAPIDefinitionFlurry> ();
		}

		public void Initialize ()
		{
		}

		public void TrackSignOutInitiated(string fromScreen)
		{
			var parameters = new Dictionary<string, string>();

			// Each method uses a new dictionary, so Add never meets a duplicate key. A null value
			// is stored as is.
			parameters.Add(AnalyticsDefaultParams.FromScreen, fromScreen);

			this.SendSimpleEvent(AnalyticsDefaults.SignOutInitiatedEventName, parameters);

		}


		public void TrackSpeakerDetailsViewed(string fromScreen,string speakerName)
		{
			var parameters = new Dictionary<string, string>();

			// A null origin screen leaves the key out entirely, so the event carries only the
			// speaker name.
			if (fromScreen != null) {
				parameters.Add (AnalyticsDefaultParams.FromScreen, fromScreen);
			}

			// Speaker Name is added even when speakerName is null, as Dictionary accepts null
			// values.
			parameters.Add("Speaker Name", speakerName);

			this.SendSimpleEvent(AnalyticsDefaults.SpeakerDetailsViewedEventName, parameters);

		}

		public void TrackQuestionSent(string isLoggedIn, string sessionTitle)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add("Logged In With", isLoggedIn);
			parameters.Add(AnalyticsDefaultParams.SessionTitle, sessionTitle);

			this.SendSimpleEvent(AnalyticsDefaults.QuestionSentEventName, parameters);
		}

		public void TrackAlertPushNotificationViewed()
		{
			this.SendSimpleEvent(AnalyticsDefaults.TrackAlertPushNotificationViewedEventName);

		}

		public void TrackAlertComingSoonViewedSingle(string action)
		{
			var parameters = new Dictionary<string, string>();
			parameters.Add(AnalyticsDefaultParams.Action, action);

			this.SendSimpleEvent(AnalyticsDefaults.TrackAlertComingSoonViewedSingleEventName, parameters);

		}

		public void TrackAlertComingSoonViewedCombined(string action)
		{
			var parameters = new Dictionary<string, string>();
			parameters.Add(AnalyticsDefaultParams.Action, action);

			this.SendSimpleEvent(AnalyticsDefaults.TrackAlertComingSoonViewedCombinedEventName, parameters);
		}

		public void TrackUpdatedNotificationsRecievedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.UpdatedNotificationsRecievedEventName);
		}
			
		public void TrackScheduleUpdatedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.UpdatedScheduleReceivedEventName);
		}

		public void TrackSideBarEvent(bool visible)
		{
			// The same event name opens the timed event when the side bar shows and closes it when
			// it hides, so calls are expected to alternate.
			if (visible)
			{
				this.StartTimedEvent(AnalyticsDefaults.TrackSideBarEventName);
			}
			else
			{
				this.StopTimedEvent(AnalyticsDefaults.TrackSideBarEventName);
			}

		}

		public void TrackChatMessageSentEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.ChatMessageSentEventName);

		}

		public void TrackSendChatMessageEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.SendChatMessageEventName);
		}

		public void TrackSignOutConfirmedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.SignOutConfirmedEventName);
		}

		public void TrackAuthcompletedEvent(string method)
		{
			var parameters = new Dictionary<string, string>();
			// The authentication method string is sent under a literal "Method" key rather than an
			// AnalyticsDefaultParams constant.
			parameters.Add("Method", method);

			this.SendSimpleEvent(AnalyticsDefaults.TrackAuthcompletedEventName, parameters);
		}

		public void TrackAuthByNameStartedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.AuthByNameStartedEventName);
		}

		public void TrackAuthVKStartedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.AuthVKStartedEventName);
		}

		public void TrackQuestionDeletedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.QuestionDeleted);
		}

		public void TrackQuestionWrittenEvent(string sessionTitle) {
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.SessionTitle, sessionTitle);

			this.SendSimpleEvent(AnalyticsDefaults.QuestionWritten, parameters);
		}

		public void TrackQuestionsViewedEvent(string fromButton, string sessionTitle)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add("From Button", fromButton);
			parameters.Add(AnalyticsDefaultParams.SessionTitle, sessionTitle);

			this.SendSimpleEvent(AnalyticsDefaults.QuestionViewedEventName, parameters);
		}

		public void TrackFavoriteMarkedEvent(string fromScreen, string sessionTitle)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.FromScreen, fromScreen);
			// A null title becomes an empty string, so the session title key is always present.
			var title = sessionTitle ?? string.Empty;
			parameters.Add(AnalyticsDefaultParams.SessionTitle, title);

			this.SendSimpleEvent(AnalyticsDefaults.FavoriteMarked, parameters);
		}

		public void TrackFavoriteRemovedEvent(string fromScreen, string sessionTitle)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.FromScreen, fromScreen);
			var title = sessionTitle ?? string.Empty;
			parameters.Add(AnalyticsDefaultParams.SessionTitle, title);

			this.SendSimpleEvent(AnalyticsDefaults.FavoriteRemoved, parameters);
		}

		public void TrackSessionDetailsViewedEvent(string fromScreen, string sessionTitle)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.FromScreen, fromScreen);
			parameters.Add(AnalyticsDefaultParams.SessionTitle, sessionTitle);

			this.SendSimpleEvent(AnalyticsDefaults.SessionDetailsViewed, parameters);
		}

		public void TrackNowOnViewedEventActive(bool empty)
		{
			var parameters = new Dictionary<string, string>();

			// Status is NotEmpty when empty is false and Empty when it is true. For example,
			// TrackNowOnViewedEventActive(false) starts the timed event with Status set to
			// NotEmpty.
			var status = !empty ? AnalyticsDefaultParams.NotEmpty : AnalyticsDefaultParams.Empty; 
			parameters.Add(AnalyticsDefaultParams.Status, status);

			this.StartTimedEvent(AnalyticsDefaults.NowOnViewedName, parameters);
		}

		public void TrackNowOnViewedEventInactive(bool empty)
		{
			var parameters = new Dictionary<string, string>();

			var status = !empty ? AnalyticsDefaultParams.NotEmpty : AnalyticsDefaultParams.Empty; 
			parameters.Add(AnalyticsDefaultParams.Status, status);

			// Ends the timed event opened by TrackNowOnViewedEventActive, passing the status
			// current at the end. Start and end can therefore report different statuses.
			this.StopTimedEvent(AnalyticsDefaults.NowOnViewedName, parameters);
		}

		public void TrackDocumentOpenedEvent(string title)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.DocumentTitle, title);

			this.SendSimpleEvent(AnalyticsDefaults.DocumentOpenedName, parameters);

		}

		public void TrackDocumentDownloadStartedEvent(string title)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.DocumentTitle, title);

			this.SendSimpleEvent(AnalyticsDefaults.DocumentDownloadStartedName, parameters);
		}

		public void TrackDocumentDownloadCancelledEvent(string title)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add(AnalyticsDefaultParams.DocumentTitle, title);

			this.SendSimpleEvent(AnalyticsDefaults.DocumentDownloadCancelledName, parameters);
		}

		public void TrackGallerySwipedEvent(string pageNumber)
		{
			var parameters = new Dictionary<string, string>();

			// The page number arrives as a string and is sent unchanged under "Page Number".
			parameters.Add("Page Number", pageNumber);

			this.SendSimpleEvent(AnalyticsDefaults.GallerySwipedName, parameters);
		}

		public void TrackAndroidGalleryTextRead(string pageNumber)
		{
			var parameters = new Dictionary<string, string>();

			parameters.Add("Page Number", pageNumber);

			this.SendSimpleEvent(AnalyticsDefaults.AndroidGalleryTextReadEventName, parameters);
		}

		public void TrackDevSiteOpenedEvent()
		{
			this.SendSimpleEvent(AnalyticsDefaults.DevSiteOpenedName);
		}

		public void TrackApplicationOpened()
		{
			this.SendSimpleEvent(AnalyticsDefaults.ApplicationOpenedEventName);
		}

		public void TrackApplicationWasOpened()
		{
		}

		public void TrackApplicationBecomeActive()
		{
			// Opens the app foreground timed event; TrackApplicationBecomeInactive closes it under
			// the same constant name.
			this.StartTimedEvent(AnalyticsDefaults.ApplicationIsInForegroundEventName);
		}

		public void TrackApplicationBecomeInactive()
		{
			this.StopTimedEvent(AnalyticsDefaults.ApplicationIsInForegroundEventName);
		}

		public void TrackScreenBecomeActive(string screenName)
		{
			// Start and stop build the name from the same format, so a screen's timed event only
			// closes if both calls pass an identical screenName.
			this.StartTimedEvent(this.ScreenIsInForegroundEventName(screenName));
		}

		public void TrackScreenBecomeInactive(string screenName)
		{
			this.StopTimedEvent(this.ScreenIsInForegroundEventName(screenName));
		}

		public void TrackEventIsFavoriteToggled(bool isFavorite, BaseEventEntity eventEntity) {
			// isFavorite picks between the become-favorite and ceased-favorite event names, and
			// both use the parameter builder below.
			string eventName = isFavorite ? AnalyticsDefaults.EventBecomeFavoriteEventName : AnalyticsDefaults.EventCeasedToBeFavoriteEventName;

			// Calls Flurry directly instead of SendSimpleEvent, so no debug log line is written
			// for this event.
			this.APIDefinitionFlurry.LogEvent(eventName, this.EventIsFavoriteToggledEventParameters(eventEntity));
		}

		/// <summary>
		/// A null eventEntity throws NullReferenceException on the Id access. Event ID and Event
		/// Title describe the toggled event whichever way the flag went.
		/// </summary>
		protected IDictionary EventIsFavoriteToggledEventParameters(BaseEventEntity eventEntity) {
			var parameters = new Dictionary<string, string>();

			parameters.Add("Event ID", eventEntity.Id.ToString());
			parameters.Add("Event Title", eventEntity.Title);

			return parameters;
		}

		protected string ScreenIsInForegroundEventName(string screenName)
		{
			// screenName fills the format's placeholder, so a name such as "Map Viewed" from
			// ViewEventNamesMap becomes a screen-specific timed event name.
			return string.Format(AnalyticsDefaults.ScreenIsInForegroundEventNameFormat, screenName);
		}

		#region RollingEventManager
		/// <summary>
		/// Public overloads for untimed events; each logs one debug line after handing the event to
		/// Flurry.
		/// </summary>
		public void SendSimpleEvent(string eventName)
		{
			this.APIDefinitionFlurry.LogEvent(eventName);

			log("Flurry simple event:"+eventName);
		}


		public void SendSimpleEvent(string eventName, IDictionary parameters)
		{
			this.APIDefinitionFlurry.LogEvent(eventName, parameters);

			log("Flurry Timed event with params:"+eventName);
		}

		private void StartTimedEvent(string eventName)
		{
			// The true argument marks the event as timed, so it stays open until EndTimedEvent is
			// called with the same name.
			this.APIDefinitionFlurry.LogTimedEvent(eventName, true);

			log("Flurry Timed event:"+eventName);
		}
			
		private void StartTimedEvent(string eventName, IDictionary parameters)
		{
			this.APIDefinitionFlurry.LogTimedEvent(eventName, parameters, true);

			log("Flurry Timed event with params:"+eventName);
		}
			
		private void StopTimedEvent(string eventName)
		{
			// Closes the timed event that StartTimedEvent opened under this exact name.
			this.APIDefinitionFlurry.EndTimedEvent(eventName);

			log("Flurry ended Timed event"+eventName);
		}
			
		private void StopTimedEvent(string eventName, IDictionary parameters)
		{
			this.APIDefinitionFlurry.EndTimedEvent(eventName, parameters);

			log("Flurry ended Timed event with params:"+eventName);
		}
		#endregion

		/// <summary>
		/// All output goes to logcat at debug level under the FLURRY_TAG tag.
		/// </summary>
		private void log(string message)
		{
			Log.Debug(FLURRY_LOG_TAG, message);
		}

	}
}
