namespace Events.Flurry
{
    // Defines Ads operations that can be performed on static class "FlurryAPI"
    public interface IAPIDefinitionFlurry
    {
        #region Delegate to FlurryAPI 
        /// <summary>
        /// Resets the session. Applicable to iOS only. In Android used AppVersion param in "OnStartSession(Context appContext, String apiKey, String versionName)"
        /// </summary>
        /// <param name="version">Version.</param>
        void SetAppVersion(string version);

        /// <summary>
        /// Logs a plain event.
        /// </summary>
        void LogEvent(string eventName);

        void LogEvent(string eventName, System.Collections.IDictionary parameters);

        /// <summary>
        /// With timed set, the event stays open until EndTimedEvent is called with the same name.
        /// </summary>
        void LogTimedEvent(string eventName, bool timed);

        void LogTimedEvent(string eventName, System.Collections.IDictionary parameters, bool timed);

        /// <summary>
        /// Closes a timed event that was opened with this name.
        /// </summary>
        void EndTimedEvent(string eventName);

        void EndTimedEvent(string eventName, System.Collections.IDictionary parameters);

        /// <summary>
        /// Attaches the user id to the events logged after it.
        /// </summary>
        void SetUserId(string userID);

        void SetAge (int age);

		/// <summary>
		/// Gender is passed as a byte code.
		/// </summary>
		void SetGender (byte gender);
        #endregion
    }
}
