/*
 * Json.NET attributes map a tweet's JSON fields onto Tweet and TweetEntities. The raw user and
 * entities objects land in the underscore properties, which UserInfo and Entities expose as
 * interfaces, and JsonIgnore keeps Timestamp and those two wrappers out of the mapping.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Events.Components.Twitter
{
    /// <summary>
    /// A tweet as Json.NET reads it; TwitterParser sets Timestamp and Text afterwards.
    /// </summary>
    internal class Tweet : ITweet
    {
        #region public properties

        [JsonIgnore]
        public DateTime Timestamp { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("id_str")]
        public string Id { get; set; }

        [JsonProperty("user")]
        public TwitterUser _JUser { get; set; }

        [JsonIgnore]
        public ITwitterUser UserInfo
        {
            get { return _JUser; }
        }

        [JsonProperty("entities")]
        public TweetEntities _JEntities { get; set; }

        [JsonIgnore]
        public ITweetEntities Entities
        {
            get { return _JEntities; }
        }

        #endregion
    }

    internal class TweetEntities : ITweetEntities
    {
        [JsonProperty("hashtags")]
        public IList<TweetHashtag> Hashtags { get; set; }
    }
}
