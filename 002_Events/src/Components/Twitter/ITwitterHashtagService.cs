namespace Events.Components.Twitter
{
    /// <summary>
    /// Tweets found by the conference hashtag.
    /// </summary>
    public interface ITwitterHashtagService : ITwitterService
    {
    }
}
