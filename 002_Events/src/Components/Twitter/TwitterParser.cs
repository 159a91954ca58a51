/*
 * Turns JSON response text into tweets. A timeline response is a bare array, while a search
 * response wraps the array in a statuses property. Both paths map each element through ParseTweet,
 * which deserializes the element into Tweet and then sets Timestamp and Text by hand. The List
 * methods enumerate at once, so element errors surface there; with the lazy methods they surface
 * only when the sequence is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Events.Services;
using Newtonsoft.Json.Linq;

namespace Events.Components.Twitter
{
    internal class TwitterParser
    {
        private const string LTag = "TwitterParser";
        /// <summary>
        /// Parsed with the invariant culture, so day and month names must be English; the zzzz part
        /// reads the numeric UTC offset.
        /// </summary>
        private const string TweetDateFormat = "ddd MMM dd HH:mm:ss zzzz yyyy";

        private readonly Logger _logger;

        public TwitterParser(Logger logger)
        {
            _logger = logger;
        }

        public List<ITweet> ParseByTimeline(string data)
        {
            return ParseTimelineLazy(data).ToList();
        }

        public List<ITweet> ParseByHashtag(string data)
        {
            return ParseHashtagLazy(data).ToList();
        }

        public IEnumerable<ITweet> ParseTimelineLazy(string data)
        {
            JToken jArray = JToken.Parse(data);
            return jArray.Select(js => ParseTweet(js));
        }

        public IEnumerable<ITweet> ParseHashtagLazy(string data)
        {
            JObject json = JObject.Parse(data);
            JToken jStatuses;
            // These methods are not iterators, so a missing statuses key throws TwitterException
            // when the method is called, not later during enumeration.
            if (!json.TryGetValue("statuses", out jStatuses))
                throw new TwitterException("No token statuses in received data");

            return jStatuses.Select(js => ParseTweet(js));
        }

        private ITweet ParseTweet(JToken jtweet)
        {
            string dateString = jtweet.Value<string>("created_at");
            Tweet tweet = jtweet.ToObject<Tweet>();

            tweet.Timestamp = DateTime.ParseExact(dateString, TweetDateFormat, CultureInfo.InvariantCulture);

            // For a retweet, the text is rebuilt from the original tweet as "RT @screen_name:
            // text", using the original author's screen name. Otherwise the top-level text is
            // used.
            JToken quotedTweet = jtweet["retweeted_status"];
            if (quotedTweet != null)
                tweet.Text = string.Format("RT @{0}: {1}", quotedTweet["user"].Value<string>("screen_name"),
                    quotedTweet["text"].Value<string>());
            else
                tweet.Text = jtweet.Value<string>("text");
            
            return tweet;
        }
    }
}
