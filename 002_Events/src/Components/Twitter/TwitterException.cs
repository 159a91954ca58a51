using System;

namespace Events.Components.Twitter
{
    /// <summary>
    /// A Twitter answer that does not have the expected shape.
    /// </summary>
    public class TwitterException : Exception
    {
        public TwitterException(string message) : base(message)
        {
        }
    }
}
