/*
 * Entities parsed from a tweet; only the hashtags are exposed.
 */
using System.Collections.Generic;

namespace Events.Components.Twitter
{
    public interface ITweetEntities
    {
		IList<TweetHashtag> Hashtags { get; }
    }
}
