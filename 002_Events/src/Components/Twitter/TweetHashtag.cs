/*
 * Hashtag entity read by Json.NET: it holds the hashtag's text and the raw indices list, which
 * Location turns into a start and end pair.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Events.Components.Twitter
{
    public class TweetHashtag
    {
        #region public properties

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonIgnore]
        public TweetEntityLocation Location
        {
            get
            {
                // Same reading of the [start, end] indices array as a user mention.
                if (Indicies != null)
                    return new TweetEntityLocation {Start = Indicies[0], End = Indicies[1]};
                // Without an indices array the location is the default value, with Start and End
                // both 0.
                return new TweetEntityLocation();
            }
        }

        [JsonProperty("indices")]
        public List<int> Indicies { get; set; }

        #endregion
    }
}
