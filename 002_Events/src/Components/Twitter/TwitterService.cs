/*
 * Base of the Twitter fetchers. A subclass supplies the parse function and builds the URL for
 * older or newer tweets. Fetch sends the request, parses the body in the continuation and stores
 * the tweets in the shared TweetCache, appending older ones at the end and putting newer ones at
 * the start. Any failure in the request, the parsing or the storing logs a warning, posts
 * TwitterRequestFailed and calls back with the fallback list; otherwise the callback gets the
 * parsed tweets.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Cirrious.CrossCore;
using Events.Services;
using Events.Utils;

namespace Events.Components.Twitter
{
    /// <summary>
    /// Fetches tweets for a query and keeps every fetched tweet in a buffer, newest first; a
    /// failed request is announced through TwitterRequestFailed.
    /// </summary>
    internal abstract class TwitterService : ITwitterService
    {
        private const string LTag = "TwitterService";

        protected readonly Logger _logger;
        protected readonly string _query;
        protected readonly TwitterParser _parser;
        private readonly TweetCache _buffer = new TweetCache(new ManualResetEvent(true));

        protected TwitterService(Logger logger, string query)
        {
            _logger = logger;
            _query = query;
            _parser = new TwitterParser(logger);
        }

        protected abstract Func<string, List<ITweet>> ServiceParseDelegate();

        protected abstract string PrepareOldQuery(string earlierThanId);

        protected abstract string PrepareNewQuery(string since_id);

        /// <summary>
        /// max_id is inclusive, so one less than the given id asks for strictly older tweets.
        /// </summary>
        protected string maxIdStringParam(string earlierThanId)
        {
            if (earlierThanId == null)
                return string.Empty;
            // Example: earlierThanId "1000" gives "&max_id=999". ulong.Parse throws on a
            // non-numeric id, before any request is sent.
            return "&max_id=" + (ulong.Parse(earlierThanId) - 1);
        }

        public int BufferCount
        {
            get { return _buffer.Cache.Count; }
        }

        public void WurmUpCache()
        {
            // Fetches the newest tweets only to fill the buffer; the callback ignores the result.
            FetchNewAsync(null, tweets => { });
        }

        public void ClearCache()
        {
            _buffer.Clear();
        }

        public void FetchOldAsync(string earlierThanId, FetchCallback callback)
        {
            Fetch(PrepareOldQuery(earlierThanId), tweets => _buffer.AddToEnd(tweets), callback, null);
        }

        /// <summary>
        /// Without since_id a failed request hands over the buffered tweets instead.
        /// </summary>
        public void FetchNewAsync(string since_id, FetchCallback callback)
        {
            // Only a fetch without since_id has a fallback, so a failed fetch of newer tweets
            // calls back with null.
            var fallback = since_id == null ? _buffer.Cache : null;
            Fetch(PrepareNewQuery(since_id), tweets => _buffer.AddToBegin(tweets), callback, fallback);
        }

        private void Fetch(string url, Action<IList<ITweet>> store, FetchCallback callback, IList<ITweet> fallback)
        {
            var parse = ServiceParseDelegate();
            new AsyncStringRequest(url).StartAsync().ContinueWith(t =>
            {
                List<ITweet> tweets = null;
                try
                {
                    // t.Result rethrows a failed request as an exception, so network errors reach
                    // the same catch as parse and store errors.
                    tweets = parse(t.Result);
                    store(tweets);
                }
                catch (Exception e)
                {
                    _logger.Warning(LTag, "Request failed: " + e.Message);
                    Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.TwitterRequestFailed, null);
                    callback(fallback);
                    return;
                }
                callback(tweets);
            });
        }
    }
}
