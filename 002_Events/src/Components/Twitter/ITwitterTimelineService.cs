namespace Events.Components.Twitter
{
    /// <summary>
    /// Tweets of the conference's own account.
    /// </summary>
    public interface ITwitterTimelineService : ITwitterService
    {
    }
}
