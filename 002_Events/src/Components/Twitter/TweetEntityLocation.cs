namespace Events.Components.Twitter
{
    /// <summary>
    /// Start and end character index of an entity inside the tweet text.
    /// </summary>
    public struct TweetEntityLocation
    {
        public int Start { get; set; }

        public int End { get; set; }
    }
}
