/*
 * Fetches a screen name's user timeline from the Twitter REST API 1.1. _query is used as the
 * screen name, older pages add max_id through the base helper, newer ones add since_id, and
 * ParseByTimeline parses the JSON.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Events.Services;

namespace Events.Components.Twitter
{
    internal class TwitterTimelineService : TwitterService, ITwitterTimelineService
    {
        public TwitterTimelineService(Logger logger, string query) : base(logger, query)
        {
        }

        protected override Func<string, List<ITweet>> ServiceParseDelegate()
        {
            return _parser.ParseByTimeline;
        }

        protected override string PrepareOldQuery(string earlierThanId)
        {
            return PrepareQuery(_query, maxIdStringParam(earlierThanId));
        }

        protected override string PrepareNewQuery(string since_id)
        {
            // Example: since_id "42" gives "&since_id=42", and a null since_id adds nothing.
            // ulong.Parse throws on a non-numeric id.
            return PrepareQuery(_query, since_id == null ? string.Empty : "&since_id=" + ulong.Parse(since_id));
        }

        private string PrepareQuery(string screenName, string addition)
        {
            var builder = new StringBuilder("https://api.twitter.com/1.1/statuses/user_timeline.json?");
            builder.Append(string.Format("screen_name={0}", screenName));
            builder.Append(addition);

            return builder.ToString();
        }
    }
}
