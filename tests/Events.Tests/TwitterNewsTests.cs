/*
 * Runs the news screen on its own ClockedDevice against the test server's tweets file. Until polls
 * the dump because the server's answer can arrive after the tap. The test opens the hashtag entry
 * from the menu and switches to the second tab. It then appends a tweet to the server's file,
 * pulls down to refresh and pulls up to load older tweets. Last, it checks that tapping the name
 * or the text opens the author's profile.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Events.Tests
{
    public class TwitterNewsTests
    {
        /// <summary>
        /// The screen after the command, or after a few seconds' wait when the answer of the tweets' server comes later.
        /// </summary>
        private static string Until(ClockedDevice device, string screen, string pattern)
        {
            // Up to ten half-second waits, about five seconds in all. The final assert passes the
            // last dump as its failure message.
            for (var i = 0; i < 10 && !Regex.IsMatch(screen, pattern); i++)
                screen = device.Run("wait 0.5");
            Assert.True(Regex.IsMatch(screen, pattern), screen);
            return screen;
        }

        [Fact]
        public void NewsListsTagTweetsNewestFirstRefreshesForNewerAndLoadsOlderAtTheEnd()
        {
            // A device of its own: on the shared one the list's first load stayed empty now and then in full runs.
            using (var device = new ClockedDevice("2026-12-14 12:00"))
            {
                var menu = device.Run("menu").Split('\n').Where(l => l.Trim().StartsWith("menu_title: ")).Select(l => l.Trim()).ToList();
                // The menu entry is found by its title, and its index plus one gives the 1-based
                // position the tap takes.
                var screen = Until(device, device.Run("tap menu_title " + (menu.IndexOf("menu_title: devconf2026") + 1)), "Two days to go!(.|\n)*Our office is closed on Friday");

                Assert.StartsWith("== MainMenuView [TweetListView]", screen);
                Assert.DoesNotContain("Pavel Egorov", screen);

                // Tab 2 holds a different set of tweets: neither of the two checked below from the
                // first tab appears.
                screen = Until(device, device.Run("tap - 2"), "Two days to go!(.|\n)*Packing the test phones(.|\n)*Final slide deck is ready");

                Assert.DoesNotContain("Our office is closed", screen);
                Assert.DoesNotContain("Registration for #devconf2026 is open", screen);

                // The new tweet is written into the server's data file, so the next request
                // returns it along with the existing ones.
                var file = Path.Combine(Device.Server.DataDir, "tweets.json");
                var tweets = JArray.Parse(File.ReadAllText(file));
                tweets.Add(JObject.Parse(@"{ ""created_at"": ""Mon Dec 14 08:00:00 +0000 2026"", ""id_str"": ""1866001797300000000"",
                    ""text"": ""Doors are open! Welcome to #devconf2026, say hi to @olga_dev"", ""entities"": { ""hashtags"": [] },
                    ""user"": { ""name"": ""Olga Belova"", ""screen_name"": ""olga_dev"", ""profile_image_url"": ""https://pbs.twimg.com/profile_images/olga_dev_normal.png"" } }"));
                File.WriteAllText(file, tweets.ToString());

                // The pattern requires the new tweet to be the first list entry, name then text,
                // above the tweet that was newest before.
                Until(device, device.Run("pull list down"), "list\n *name: Olga Belova\n.*\n *text: Doors are open!(.|\n)*Two days to go!");
                Until(device, device.Run("pull list up"), "The full programme(.|\n)*Registration for #devconf2026 is open");

                Assert.Contains("intent: android.intent.action.VIEW https://twitter.com/olga_dev", device.Run("tap name 1"));
                // The trailing newline makes the text tap's intent end at the author's profile
                // link rather than at a longer one.
                Assert.Contains("intent: android.intent.action.VIEW https://twitter.com/olga_dev\n", device.Run("tap text 1"));
            }
        }
    }
}
