/*
 * Keeps an ordered list of tweets that can be grown at the front or the back. Every write that
 * goes through a method other than Clear holds a lock on a private object. Reads through Cache
 * wait on a ManualResetEvent and return a copy of the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Events.Components.Twitter
{
    public class TweetCache
    {
        private readonly ManualResetEvent _resultAwaiter;
        private IList<ITweet> _cache;
        private object locker = new object();

        public TweetCache(ManualResetEvent resultAwaiter)
        {
            _cache = new List<ITweet>();
            _resultAwaiter = resultAwaiter;
        }

        public TweetCache(ICollection<ITweet> tweets)
        {
            _cache = new List<ITweet>();
            _resultAwaiter = new ManualResetEvent(true);
            var i = 0;
            lock (locker)
            {
                foreach (var tweet in tweets)
                {
                    // Inserting at a rising index keeps the collection's own order, so on the new
                    // empty list this is the same as appending.
                    _cache.Insert(i, tweet);
                    i++;
                }
            }
        }

        public IList<ITweet> Cache
        {
            get
            {
                // Reading waits on the event passed to the other constructor and signals it again
                // afterwards; the list-taking constructor creates its own event that starts signalled.
                _resultAwaiter.WaitOne();
                // ToList hands out a snapshot, so callers can enumerate it while later writes
                // change the underlying list.
                var result = _cache.ToList();
                _resultAwaiter.Set();
                return result;
            }
            // Replaces the list reference itself rather than copying items into the current list.
            internal set { _cache = value; }
        }

        /// <summary>
        /// Each tweet goes in at its own index from zero, so the batch keeps its order ahead of the
        /// existing items; with cache [C] and tweets [A, B], A goes to 0, then B to 1, giving [A,
        /// B, C].
        /// </summary>
        public void AddToBegin(IList<ITweet> tweets)
        {
            lock (locker)
            {
                for (var i = 0; i < tweets.Count; i++)
                {
                    _cache.Insert(i, tweets[i]);
                }
            }
        }

        public void AddToEnd(IList<ITweet> tweets)
        {
            // The count is taken before any insert, so each new tweet lands at old length plus its
            // position; with cache [A, B] and tweets [C, D], C goes to index 2 and D to 3.
            var shift = _cache.Count;
            lock (locker)
            {
                for (var i = 0; i < tweets.Count; i++)
                {
                    _cache.Insert(i + shift, tweets[i]);
                }
            }
        }

        /// <summary>
        /// Appends in the given order, giving the same result as AddToEnd.
        /// </summary>
        public void Add(IList<ITweet> tweets)
        {
            lock (locker)
            {
                foreach (var tweet in tweets)
                {
                    _cache.Add(tweet);
                }
            }
        }

        public void Clear()
        {
            _cache.Clear();
        }
    }
}
