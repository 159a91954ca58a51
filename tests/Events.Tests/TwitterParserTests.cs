/*
 * Feeds TwitterParser fixed JSON. SearchAnswer wraps a plain tweet and a retweet in a "statuses"
 * array as ParseByHashtag reads it, while ParseByTimeline takes a bare array. The tests check the
 * order of ids, the timestamp in UTC, retweet text rebuilt from the quoted tweet and its author,
 * the image link rewritten to a larger size, hashtag text with its indices, and the exception
 * raised when "statuses" is missing.
 */
using System.Linq;
using Events.Components.Twitter;
using Xunit;

namespace Events.Tests
{
    public class TwitterParserTests
    {
        private const string Tweet = @"{
  ""created_at"": ""Wed Aug 27 13:08:45 +0000 2014"",
  ""id_str"": ""505874924095815681"",
  ""text"": ""See you at #conf2014"",
  ""user"": { ""name"": ""Conf Team"", ""screen_name"": ""conf"", ""profile_image_url"": ""http://pbs.example/img/a_normal.png"" },
  ""entities"": { ""hashtags"": [ { ""text"": ""conf2014"", ""indices"": [11, 20] } ] }
}";

        private const string Retweet = @"{
  ""created_at"": ""Tue Aug 26 09:00:00 +0000 2014"",
  ""id_str"": ""505874924095815680"",
  ""text"": ""RT @speaker: Slides are up"",
  ""user"": { ""name"": ""Fan"", ""screen_name"": ""fan"", ""profile_image_url"": ""http://pbs.example/img/b_normal.png"" },
  ""retweeted_status"": { ""text"": ""Slides are up for everyone"", ""user"": { ""screen_name"": ""speaker"" } }
}";

        private const string SearchAnswer = "{ \"statuses\": [" + Tweet + "," + Retweet + "] }";

        private static TwitterParser Parser()
        {
            // The parser is built with null, and these tests call only its parse methods.
            return new TwitterParser(null);
        }

        [Fact]
        public void SearchAnswerGivesOneTweetPerStatus()
        {
            var tweets = Parser().ParseByHashtag(SearchAnswer);

            Assert.Equal(new[] { "505874924095815681", "505874924095815680" }, tweets.Select(t => t.Id));
        }

        [Fact]
        public void CreatedAtIsReadAsTheTimestamp()
        {
            var tweet = Parser().ParseByHashtag(SearchAnswer).First();

            // The timestamp is compared in UTC, so the result does not depend on the machine's
            // time zone.
            Assert.Equal(new System.DateTime(2014, 8, 27, 13, 8, 45), tweet.Timestamp.ToUniversalTime());
        }

        [Fact]
        public void RetweetShowsTheQuotedTweetWithItsAuthor()
        {
            var retweet = Parser().ParseByHashtag(SearchAnswer).Last();

            // The expected text is "RT @", the quoted author's screen name, then the quoted full
            // text, in place of the shorter top-level text.
            Assert.Equal("RT @speaker: Slides are up for everyone", retweet.Text);
        }

        [Fact]
        public void UserImageIsTheLargerSize()
        {
            var user = Parser().ParseByHashtag(SearchAnswer).First().UserInfo;

            // The "_normal" ending of the image link is replaced by "_reasonably_small".
            Assert.Equal("http://pbs.example/img/a_reasonably_small.png", user.ImageUrl.AbsoluteUri);
        }

        [Fact]
        public void HashtagsAreReadFromTheEntities()
        {
            var hashtag = Parser().ParseByHashtag(SearchAnswer).First().Entities.Hashtags.Single();

            Assert.Equal("conf2014", hashtag.Text);
            // The indices pair [11, 20] maps to Start and End.
            Assert.Equal(11, hashtag.Location.Start);
            Assert.Equal(20, hashtag.Location.End);
        }

        [Fact]
        public void AnswerWithoutStatusesIsAnError()
        {
            // An object with "errors" but no "statuses" makes the parser throw TwitterException.
            Assert.Throws<TwitterException>(() => Parser().ParseByHashtag(@"{ ""errors"": [] }"));
        }

        [Fact]
        public void TimelineAnswerIsAPlainArray()
        {
            var timeline = Parser().ParseByTimeline("[" + Tweet + "]");

            Assert.Equal("See you at #conf2014", Assert.Single(timeline).Text);
        }
    }
}
