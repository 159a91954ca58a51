/*
 * Collects the event names used for analytics tracking as shared read-only strings, so code that
 * logs the same event uses identical text.
 */
using System;

namespace Events.Flurry
{
    public class AnalyticsDefaults
    {
        /// <summary>
        /// These are static readonly fields rather than constants, so callers read the value at run
        /// time instead of compiling it in.
        /// </summary>
        public static readonly String SignOutInitiatedEventName = "Sign Out Initiated";
        public static readonly String SpeakerDetailsViewedEventName = "Speaker Details Viewed";
        public static readonly String QuestionSentEventName = "Question Sent";
        /// <summary>
        /// The value differs from the field name; the string on the right is what analytics sees.
        /// </summary>
        public static readonly String TrackAlertPushNotificationViewedEventName = "Alert Push Notification Viewed";
        public static readonly String TrackAlertComingSoonViewedSingleEventName = "Alert Coming Soon Viewed - Single";
        public static readonly String TrackAlertComingSoonViewedCombinedEventName = "Alert Coming Soon Viewed - Combined";
        /// <summary>
        /// The string value is spelled differently from the field name; the value is what gets
        /// recorded.
        /// </summary>
        public static readonly String UpdatedNotificationsRecievedEventName = "Updated Notifications Received";
        public static readonly String UpdatedScheduleReceivedEventName = "Updated Schedule Received";
        public static readonly String TrackSideBarEventName = "Sidebar Opened";
        /// <summary>
        /// This and the next field hold different texts, so they are recorded as two separate
        /// events.
        /// </summary>
        public static readonly String ChatMessageSentEventName = "Chat Message Sent";
        public static readonly String SendChatMessageEventName = "Send Chat Message";
        public static readonly String SignOutConfirmedEventName = "Sign Out Confirmed";
        /// <summary>
        /// Changing any of these texts starts a new event series in analytics, separate from the
        /// one recorded under the old text.
        /// </summary>
        public static readonly String TrackAuthcompletedEventName = "Autorization Completed";
        public static readonly String AuthByNameStartedEventName = "Authorized by Name";
        public static readonly String AuthVKStartedEventName = "Autorization via VK Started";
        /// <summary>
        /// These fields lack the EventName suffix but are used the same way, as plain event names.
        /// </summary>
        public static readonly String QuestionDeleted = "Question Deleted";
        public static readonly String QuestionWritten = "Question Written";
        public static readonly String QuestionViewedEventName = "Questions Viewed";
        public static readonly String FavoriteMarked = "Favorite Marked";
        public static readonly String FavoriteRemoved = "Favorite Removed";
        public static readonly String SessionDetailsViewed = "Session Details Viewed";
        public static readonly String NowOnViewedName = "Now On Viewed";
        public static readonly String DocumentOpenedName = "Document Opened";
        public static readonly String DocumentDownloadStartedName = "Document Download Started";
        public static readonly String DocumentDownloadCancelledName = "Document Download Canceled";
        public static readonly String GallerySwipedName = "Gallery Swiped";
        /// <summary>
        /// Only the field name carries the platform prefix; the recorded text does not.
        /// </summary>
        public static readonly String AndroidGalleryTextReadEventName = "Gallery Text Read";
        public static readonly String DevSiteOpenedName = "DevSite Opened";
        /// <summary>
        /// This and the next field are distinct strings, so "App opened" and "App was opened" are
        /// counted as separate events.
        /// </summary>
        public static readonly String ApplicationOpenedEventName = "App opened";
        public static readonly String ApplicationWasOpenedEventName = "App was opened";
        public static readonly String ApplicationIsInForegroundEventName = "App is active";
        /// <summary>
        /// This is a format string rather than a name: string.Format with a screen title such as
        /// "Schedule" yields exactly "Schedule", so each screen gets its own event name.
        /// </summary>
        public static readonly String ScreenIsInForegroundEventNameFormat = "{0}";
        public static readonly String EventBecomeFavoriteEventName = "Presentation become favorite";
        public static readonly String EventCeasedToBeFavoriteEventName = "Presentation ceased to be favorite";
    }
}
