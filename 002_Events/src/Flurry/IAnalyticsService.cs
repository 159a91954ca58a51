/*
 * Declares one tracking call for each analytics event the app records: screen and detail views,
 * favorites, questions, chat, sign-in and sign-out, documents, the gallery, the side bar, and
 * changes in application or screen activity. Context arrives as plain strings, such as the source
 * screen, session title or page number, or as booleans. Initialize is a separate setup call.
 */
namespace Events.Flurry
{
    public interface IAnalyticsService
    {
        void TrackSignOutInitiated(string fromScreen);
        void TrackSpeakerDetailsViewed(string fromScreen, string speakerName);
        /// <summary>
        /// The logged-in state is passed as a string, not a bool, unlike the boolean flags further
        /// down.
        /// </summary>
        void TrackQuestionSent(string isLoggedIn, string sessionTitle);
        void TrackAlertPushNotificationViewed();
        void TrackAlertComingSoonViewedSingle(string action);
        void TrackAlertComingSoonViewedCombined(string action);
        void TrackUpdatedNotificationsRecievedEvent();
        void TrackScheduleUpdatedEvent();
        void TrackChatMessageSentEvent();
        void TrackSendChatMessageEvent();
        void TrackSignOutConfirmedEvent();
        void TrackAuthcompletedEvent(string method);
        void TrackAuthByNameStartedEvent();
        void TrackAuthVKStartedEvent();
        void TrackQuestionDeletedEvent();
        void TrackQuestionWrittenEvent(string sessionTitle);
        void TrackQuestionsViewedEvent(string fromButton, string sessionTitle);
        void TrackFavoriteMarkedEvent(string fromScreen, string sessionTitle);
        void TrackFavoriteRemovedEvent(string fromScreen, string sessionTitle);
        void TrackSessionDetailsViewedEvent(string fromScreen, string sessionTitle);
        void TrackNowOnViewedEventActive(bool empty);
        void TrackNowOnViewedEventInactive(bool empty);
        void TrackDocumentOpenedEvent(string title);
        void TrackDocumentDownloadStartedEvent(string title);
        void TrackDocumentDownloadCancelledEvent(string title);
        /// <summary>
        /// Page numbers are passed as strings, here and in the Android gallery call.
        /// </summary>
        void TrackGallerySwipedEvent(string pageNumber);
        void TrackAndroidGalleryTextRead(string pageNumber);
        void TrackSideBarEvent(bool visible);
        void TrackApplicationOpened();
        void TrackApplicationWasOpened();
        void TrackDevSiteOpenedEvent();
        void TrackApplicationBecomeActive();
        void TrackApplicationBecomeInactive();
        void TrackScreenBecomeActive(string screenName);
        void TrackScreenBecomeInactive(string screenName);
        /// <summary>
        /// Unlike the others, this call takes the event entity itself along with the new favorite
        /// state.
        /// </summary>
        void TrackEventIsFavoriteToggled(bool isFavorite, Events.Domain.Entities.BaseEventEntity eventEntity);

        void Initialize();
    }
}
