/*
 * Builds search request URLs for a hashtag query and gives the base service the hashtag parser to
 * use. The base class supplies _query, _parser and maxIdStringParam, and it calls these overrides.
 * PrepareNewQuery and PrepareOldQuery differ only in the paging parameter placed between q and the
 * fixed result_type=recent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Events.Services;

namespace Events.Components.Twitter
{
    internal class TwitterHashtagService : TwitterService, ITwitterHashtagService
    {
        public TwitterHashtagService(Logger logger, string query) : base(logger, query)
        {
        }

        protected override Func<string, List<ITweet>> ServiceParseDelegate()
        {
            return _parser.ParseByHashtag;
        }

        protected override string PrepareOldQuery(string earlierThanId)
        {
            string earlierThanIdStringAddition = maxIdStringParam(earlierThanId);

            return PrepareQuery(_query, earlierThanIdStringAddition);
        }

        /// <summary>
        /// A null since_id gives a query with no lower bound. Otherwise ulong.Parse throws a
        /// FormatException for a non-numeric id before any URL is built. The parsed number is
        /// appended, so "0042" becomes &amp;since_id=42.
        /// </summary>
        protected override string PrepareNewQuery(string since_id)
        {
            string since_idAddition = string.Empty;

            if (since_id != null)
            {
                var sinceUlong = ulong.Parse(since_id);
                since_idAddition = "&since_id=" + sinceUlong;
            }

            return PrepareQuery(_query, since_idAddition);
        }

        private string PrepareQuery(string tag, string addition)
        {
            var builder = new StringBuilder("https://api.twitter.com/1.1/search/tweets.json?");

            // Only # is escaped, so "#dotnet" becomes q=%23dotnet. Every other character is
            // appended unchanged.
            tag = tag.Replace("#", "%23");
            builder.Append(string.Format("q={0}", tag));
            builder.Append(addition);
            builder.Append("&result_type=recent");

            return builder.ToString();
        }
    }
}
