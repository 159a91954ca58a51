namespace Events {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Strings_ru {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Strings_ru() {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    ResourceManager temp = new ResourceManager("Events.Strings_ru", typeof(Strings_ru).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Error_failedPost {
            get {
                return ResourceManager.GetString("Error_failedPost", resourceCulture);
            }
        }

        internal static string Confirm_deleteEventQuestionMessage {
            get {
                return ResourceManager.GetString("Confirm_deleteEventQuestionMessage", resourceCulture);
            }
        }

        internal static string MenuItem_about {
            get {
                return ResourceManager.GetString("MenuItem_about", resourceCulture);
            }
        }

        internal static string EventQuestion_loginMessage {
            get {
                return ResourceManager.GetString("EventQuestion_loginMessage", resourceCulture);
            }
        }

        internal static string Play_services_alert_title {
            get {
                return ResourceManager.GetString("Play_services_alert_title", resourceCulture);
            }
        }

        internal static string ShowDocument {
            get {
                return ResourceManager.GetString("ShowDocument", resourceCulture);
            }
        }

        internal static string Title_reports {
            get {
                return ResourceManager.GetString("Title_reports", resourceCulture);
            }
        }

        internal static string Chat_signInFailedTitle {
            get {
                return ResourceManager.GetString("Chat_signInFailedTitle", resourceCulture);
            }
        }

        internal static string Error_badTimestamp {
            get {
                return ResourceManager.GetString("Error_badTimestamp", resourceCulture);
            }
        }

        internal static string Rate_dialog_unrated_title {
            get {
                return ResourceManager.GetString("Rate_dialog_unrated_title", resourceCulture);
            }
        }

        internal static string MenuItem_account {
            get {
                return ResourceManager.GetString("MenuItem_account", resourceCulture);
            }
        }

        internal static string MenuItem_tracks {
            get {
                return ResourceManager.GetString("MenuItem_tracks", resourceCulture);
            }
        }

        internal static string Whats_on_section_now {
            get {
                return ResourceManager.GetString("Whats_on_section_now", resourceCulture);
            }
        }

        internal static string EventQuestion_buttonOpen {
            get {
                return ResourceManager.GetString("EventQuestion_buttonOpen", resourceCulture);
            }
        }

        internal static string Chat_signingInProgress {
            get {
                return ResourceManager.GetString("Chat_signingInProgress", resourceCulture);
            }
        }

        internal static string Title_eventQuestionList {
            get {
                return ResourceManager.GetString("Title_eventQuestionList", resourceCulture);
            }
        }

        internal static string Update_dialog_submit_button_text {
            get {
                return ResourceManager.GetString("Update_dialog_submit_button_text", resourceCulture);
            }
        }

        internal static string Notification_report_title {
            get {
                return ResourceManager.GetString("Notification_report_title", resourceCulture);
            }
        }

        internal static string MenuItem_reports {
            get {
                return ResourceManager.GetString("MenuItem_reports", resourceCulture);
            }
        }

        internal static string Title_documents {
            get {
                return ResourceManager.GetString("Title_documents", resourceCulture);
            }
        }

        internal static string Notification_some_reports_title {
            get {
                return ResourceManager.GetString("Notification_some_reports_title", resourceCulture);
            }
        }

        internal static string Whats_on_sections_soon {
            get {
                return ResourceManager.GetString("Whats_on_sections_soon", resourceCulture);
            }
        }

        internal static string Chat_signInMessage {
            get {
                return ResourceManager.GetString("Chat_signInMessage", resourceCulture);
            }
        }

        internal static string MenuItem_afterparty {
            get {
                return ResourceManager.GetString("MenuItem_afterparty", resourceCulture);
            }
        }

        internal static string Update_dialog_title {
            get {
                return ResourceManager.GetString("Update_dialog_title", resourceCulture);
            }
        }

        internal static string MenuItem_Speakers {
            get {
                return ResourceManager.GetString("MenuItem_Speakers", resourceCulture);
            }
        }

        internal static string Title_signup {
            get {
                return ResourceManager.GetString("Title_signup", resourceCulture);
            }
        }

        internal static string Notification_cancel_button {
            get {
                return ResourceManager.GetString("Notification_cancel_button", resourceCulture);
            }
        }

        internal static string Title_account {
            get {
                return ResourceManager.GetString("Title_account", resourceCulture);
            }
        }

        internal static string MenuItem_documents {
            get {
                return ResourceManager.GetString("MenuItem_documents", resourceCulture);
            }
        }

        internal static string Title_whatsOn {
            get {
                return ResourceManager.GetString("Title_whatsOn", resourceCulture);
            }
        }

        internal static string Auth_logoutConfirmMessage {
            get {
                return ResourceManager.GetString("Auth_logoutConfirmMessage", resourceCulture);
            }
        }

        internal static string Title_favorites {
            get {
                return ResourceManager.GetString("Title_favorites", resourceCulture);
            }
        }

        internal static string Title_speaker {
            get {
                return ResourceManager.GetString("Title_speaker", resourceCulture);
            }
        }

        internal static string Title_map {
            get {
                return ResourceManager.GetString("Title_map", resourceCulture);
            }
        }

        internal static string Auth_logoutYes {
            get {
                return ResourceManager.GetString("Auth_logoutYes", resourceCulture);
            }
        }

        internal static string Continue_reading_text {
            get {
                return ResourceManager.GetString("Continue_reading_text", resourceCulture);
            }
        }

        internal static string Title_tracks {
            get {
                return ResourceManager.GetString("Title_tracks", resourceCulture);
            }
        }

        internal static string Time_minutes_string {
            get {
                return ResourceManager.GetString("Time_minutes_string", resourceCulture);
            }
        }

        internal static string Auth_buttonLogin {
            get {
                return ResourceManager.GetString("Auth_buttonLogin", resourceCulture);
            }
        }

        internal static string Play_services_alert_message {
            get {
                return ResourceManager.GetString("Play_services_alert_message", resourceCulture);
            }
        }

        internal static string Title_chat {
            get {
                return ResourceManager.GetString("Title_chat", resourceCulture);
            }
        }

        internal static string MenuItem_twitter {
            get {
                return ResourceManager.GetString("MenuItem_twitter", resourceCulture);
            }
        }

        internal static string Notification_submit_button {
            get {
                return ResourceManager.GetString("Notification_submit_button", resourceCulture);
            }
        }

        internal static string Title_about {
            get {
                return ResourceManager.GetString("Title_about", resourceCulture);
            }
        }

        internal static string Time_zone_id {
            get {
                return ResourceManager.GetString("Time_zone_id", resourceCulture);
            }
        }

        internal static string Error_unsupportedFile {
            get {
                return ResourceManager.GetString("Error_unsupportedFile", resourceCulture);
            }
        }

        internal static string Network_unreachable_message {
            get {
                return ResourceManager.GetString("Network_unreachable_message", resourceCulture);
            }
        }

        internal static string Title_speakers {
            get {
                return ResourceManager.GetString("Title_speakers", resourceCulture);
            }
        }

        internal static string Chat_signingInProgressMessage {
            get {
                return ResourceManager.GetString("Chat_signingInProgressMessage", resourceCulture);
            }
        }

        internal static string Title_track {
            get {
                return ResourceManager.GetString("Title_track", resourceCulture);
            }
        }

        internal static string Auth_logoutNo {
            get {
                return ResourceManager.GetString("Auth_logoutNo", resourceCulture);
            }
        }

        internal static string Auth_buttonLogout {
            get {
                return ResourceManager.GetString("Auth_buttonLogout", resourceCulture);
            }
        }

        internal static string Confirm_deleteEventQuestionNegativeButton {
            get {
                return ResourceManager.GetString("Confirm_deleteEventQuestionNegativeButton", resourceCulture);
            }
        }

        internal static string Update_dialog_message {
            get {
                return ResourceManager.GetString("Update_dialog_message", resourceCulture);
            }
        }

        internal static string Auth_logoutConfirmTitle {
            get {
                return ResourceManager.GetString("Auth_logoutConfirmTitle", resourceCulture);
            }
        }

        internal static string Title_report {
            get {
                return ResourceManager.GetString("Title_report", resourceCulture);
            }
        }

        internal static string EventQuestion_buttonAsk {
            get {
                return ResourceManager.GetString("EventQuestion_buttonAsk", resourceCulture);
            }
        }

        internal static string Chat_signInFailedMessage {
            get {
                return ResourceManager.GetString("Chat_signInFailedMessage", resourceCulture);
            }
        }

        internal static string Confirm_deleteEventQuestionPositiveButton {
            get {
                return ResourceManager.GetString("Confirm_deleteEventQuestionPositiveButton", resourceCulture);
            }
        }

        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        internal static string Confirm_deleteEventQuestionTitle {
            get {
                return ResourceManager.GetString("Confirm_deleteEventQuestionTitle", resourceCulture);
            }
        }

        internal static string Rate_dialog_rated_title {
            get {
                return ResourceManager.GetString("Rate_dialog_rated_title", resourceCulture);
            }
        }

        internal static string Error_failedDownload {
            get {
                return ResourceManager.GetString("Error_failedDownload", resourceCulture);
            }
        }

        internal static string Duration_title {
            get {
                return ResourceManager.GetString("Duration_title", resourceCulture);
            }
        }

        internal static string Title_afterparty {
            get {
                return ResourceManager.GetString("Title_afterparty", resourceCulture);
            }
        }

        internal static string Title_news {
            get {
                return ResourceManager.GetString("Title_news", resourceCulture);
            }
        }

        internal static string NavigationButton_Questions {
            get {
                return ResourceManager.GetString("NavigationButton_Questions", resourceCulture);
            }
        }

        internal static string MenuItem_chat {
            get {
                return ResourceManager.GetString("MenuItem_chat", resourceCulture);
            }
        }
    }
}
