/*
 * A tweet with its timestamp, text, id, author and entities, plus the callback type that receives
 * a batch of fetched tweets.
 */
using System;

namespace Events.Components.Twitter
{
    public delegate void FetchCallback(System.Collections.Generic.IEnumerable<ITweet> result);

    public interface ITweet
    {
        DateTime Timestamp { get; }
        string Text { get; }
        string Id { get; }

        ITwitterUser UserInfo { get; }

        ITweetEntities Entities { get; }
    }
}
