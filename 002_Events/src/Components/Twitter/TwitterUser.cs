/*
 * A tweet author mapped from JSON. ImageUrl replaces "_normal" in the profile image URL with
 * "_reasonably_small" and builds a new Uri on every read.
 */
using System;
using Newtonsoft.Json;

namespace Events.Components.Twitter
{
    internal class TwitterUser : ITwitterUser
    {
        public TwitterUser()
        {
        }

        #region public properties

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("screen_name")]
        public string ScreenName { get; set; }

        [JsonProperty("profile_image_url")]
        public string _JImageUrl { get; set; }

        [JsonIgnore]
        public Uri ImageUrl
        {
            get { return new Uri(_JImageUrl.Replace("_normal", "_reasonably_small")); }
        }

        #endregion
    }
}
