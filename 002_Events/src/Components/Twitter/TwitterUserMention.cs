/*
 * A user mention inside a tweet, mapped from JSON. User and Location are built new on every read
 * from the raw name, screen name and indices fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Events.Components.Twitter
{
    internal class TwitterUserMention : ITwitterUserMention
    {
        #region public properties

        [JsonIgnore]
        public ITwitterUser User
        {
            get { return new TwitterUser {Name = _JName, ScreenName = _JScreentName}; }
        }

        [JsonIgnore]
        public TweetEntityLocation Location
        {
            get
            {
                // indices holds the start and then the end, so [10, 18] gives Start 10 and End 18.
                // With no indices, a default location is returned.
                if (Indicies != null)
                    return new TweetEntityLocation {Start = Indicies[0], End = Indicies[1]};
                return new TweetEntityLocation();
            }
        }

        [JsonProperty("name")]
        public string _JName { get; set; }

        [JsonProperty("screen_name")]
        public string _JScreentName { get; set; }

        [JsonProperty("indices")]
        public List<int> Indicies { get; set; }

        #endregion
    }
}
