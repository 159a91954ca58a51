namespace Events.Components.Twitter
{
    /// <summary>
    /// Tweet source with a local cache and paging by tweet id.
    /// </summary>
    public interface ITwitterService
    {
        /// <summary>
        /// Trys to fetch last tweets and stores them to cache
        /// </summary>
        void WurmUpCache();

        /// <summary>
        /// Clears cache of tweets
        /// </summary>
        void ClearCache();

        /// <summary>
        /// Pages backwards, fetching tweets older than the given id.
        /// </summary>
        void FetchOldAsync(string earlierThanId, FetchCallback callback);

        /// <summary>
        /// Fetches tweets newer than since_id.
        /// </summary>
        void FetchNewAsync(string since_id, FetchCallback callback);
    }
}
