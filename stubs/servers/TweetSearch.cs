// Stand-in of the Twitter v1.1 search and user timeline: picks tweets from the sample file by q or screen_name, since_id, max_id and count, newest first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Events.Servers
{
    /// <summary>
    /// Answers search and user timeline requests from a JSON array of tweets by applying a filter,
    /// keeping ids above since_id and up to max_id, ordering them newest first and taking count.
    /// </summary>
    internal static class TweetSearch
    {
        private const int SearchDefaultCount = 15;
        private const int TimelineDefaultCount = 20;

        /// <summary>
        /// Every word of q must be in the tweet's text, case-insensitively; a leading '#' is dropped.
        /// </summary>
        public static string Search(string file, IDictionary<string, string> query)
        {
            string[] terms = Get(query, "q").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.TrimStart('#')).ToArray();
            JArray found = Select(file, query, SearchDefaultCount,
                tweet => terms.All(t => ((string)tweet["text"] ?? string.Empty).IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0));
            // Unlike Twitter's v1.1 search, whose reply also carries a search_metadata object,
            // this reply holds only statuses.
            return new JObject(new JProperty("statuses", found)).ToString(Formatting.None);
        }

        public static string Timeline(string file, IDictionary<string, string> query)
        {
            string screenName = Get(query, "screen_name");
            return Select(file, query, TimelineDefaultCount,
                tweet => string.Equals((string)tweet["user"]["screen_name"], screenName, StringComparison.OrdinalIgnoreCase))
                .ToString(Formatting.None);
        }

        private static JArray Select(string file, IDictionary<string, string> query, int defaultCount, Func<JToken, bool> filter)
        {
            ulong sinceId = ulong.Parse(Get(query, "since_id", "0"));
            ulong maxId = ulong.Parse(Get(query, "max_id", ulong.MaxValue.ToString()));
            int count = int.Parse(Get(query, "count", defaultCount.ToString()));
            return new JArray(JArray.Parse(File.ReadAllText(file))
                .Where(filter)
                .Where(tweet => Id(tweet) > sinceId && Id(tweet) <= maxId)
                .OrderByDescending(Id)
                .Take(count));
        }

        private static ulong Id(JToken tweet)
        {
            return ulong.Parse((string)tweet["id_str"]);
        }

        private static string Get(IDictionary<string, string> query, string name, string defaultValue = "")
        {
            string value;
            return query.TryGetValue(name, out value) && value.Length > 0 ? value : defaultValue;
        }
    }
}
