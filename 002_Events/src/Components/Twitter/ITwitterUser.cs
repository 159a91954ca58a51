/*
 * A Twitter user's display name, screen name and avatar image URI.
 */
using System;

namespace Events.Components.Twitter
{
    public interface ITwitterUser
    {
        string Name { get; }

        string ScreenName { get; }

        Uri ImageUrl { get; }
    }
}
