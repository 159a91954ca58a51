/*
 * A user mention in a tweet: the mentioned user and its entity location.
 */
namespace Events.Components.Twitter
{
    public interface ITwitterUserMention
    {
        ITwitterUser User { get; }

        TweetEntityLocation Location { get; }
    }
}
