/*
 * Covers session rating and questions. Rating runs on a ClockedDevice set to 10:00 on 15 December
 * 2026, when one session has not started and the keynote has. It checks the SessionRating table
 * file and the PendingRating SQLite table as the network goes off and on. Questions run on the
 * shared device, signing in if the app asks. They check posting order, refusal of an empty
 * question and deletion, both on screen and in EventQuestion.json.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Events.Tests
{
    public class QuestionsAndRatingTests
    {
        /// <summary>
        /// Taps the session with that title on the schedule grid, opening and closing the menu while the grid fills.
        /// </summary>
        private static string OpenSession(Func<string, string> run, string screen, string title)
        {
            // Makes five attempts. Each one reparses the latest screen, because the grid may still
            // be filling.
            for (var attempt = 0; attempt < 5; attempt++)
            {
                var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
                // Each reportItem line's title is the first txt_title line at or after it, so list
                // position plus one is the tap index. For example, with titles [Opening keynote,
                // Building offline-first apps], the second gives "tap reportItem 2".
                var sessions = Enumerable.Range(0, lines.Count).Where(i => lines[i] == "reportItem")
                    .Select(i => lines.Skip(i).First(l => l.StartsWith("txt_title: "))).ToList();
                if (sessions.Contains("txt_title: " + title))
                    return run("tap reportItem " + (sessions.IndexOf("txt_title: " + title) + 1));
                // Opening and closing the menu gives the grid time to fill and prints a fresh
                // screen to search again.
                run("menu");
                screen = run("menu");
            }
            // Assert.Fail throws, so the return after it only satisfies the method's return type.
            Assert.Fail("no session " + title + " on\n" + screen);
            return null;
        }

        private static string OpenSession(string title)
        {
            // Uses the shared device, starting from the schedule that the Notes menu item opens.
            return OpenSession(Device.Run, Device.OpenMenuItem("Notes"), title);
        }

        [Fact]
        public void RatingAStartedSessionStoresThenUpdatesItAndOfflineItWaitsForTheNetwork()
        {
            using (var device = new ClockedDevice("2026-12-15 10:00"))
            {
                var screen = OpenSession(device.Run, device.Screen, "Building offline-first apps");
                Assert.Contains("reprtTitle: Building offline-first apps", screen);
                screen = device.Run("tap btnRate");
                // At 10:00 this session has not started, so Rate gives only a toast and no rate
                // buttons.
                Assert.Contains("toast: Проголосовать можно будет после начала доклада", screen);
                Assert.DoesNotContain("rate_buttons_layout", screen);
                // Backs out at most three times to reach the schedule again.
                for (var i = 0; i < 3 && !screen.StartsWith("== MainMenuView [ScheduleView"); i++)
                    screen = device.Run("back");

                Assert.Contains("reprtTitle: Opening keynote", OpenSession(device.Run, screen, "Opening keynote"));
                Assert.Contains("rate_button_4: 4", device.Run("tap btnRate"));
                device.Run("tap rate_button_4");
                // One row with rating 4.0 is stored in SessionRating.
                Assert.Equal(1, device.Ratings(4));

                device.Run("tap btnRate");
                device.Run("tap rate_button_5");
                // Rating again replaces the same row: the 4 is gone and a single 5 remains.
                Assert.Equal(0, device.Ratings(4));
                Assert.Equal(1, device.Ratings(5));

                device.Run("network off");
                device.Run("tap btnRate");
                device.Run("tap rate_button_3");
                // Single requires exactly one default.db under this device's data folder.
                var database = Directory.GetFiles(device.DataDirectory, "default.db", SearchOption.AllDirectories).Single();
                using (var connection = new SQLite.SQLiteConnection(database))
                {
                    // Offline, the new rating 3 waits in PendingRating while the stored table
                    // still holds 5.
                    Assert.Equal(1, connection.ExecuteScalar<int>("select count(*) from PendingRating where Rating = 3"));
                    Assert.Equal(1, device.Ratings(5));

                    device.Run("network on");
                    // Back online, the queue empties and 3 replaces 5 in SessionRating.
                    Assert.Equal(0, connection.ExecuteScalar<int>("select count(*) from PendingRating"));
                    Assert.Equal(1, device.Ratings(3));
                    Assert.Equal(0, device.Ratings(5));
                }
            }
        }

        [Fact]
        public void QuestionsArePostedInOrderAnEmptyOneIsRefusedAndOnesOwnIsDeleted()
        {
            OpenSession("Building offline-first apps");
            var screen = Device.Run("tap btnQuestion");
            Assert.StartsWith("== MainMenuView [EventQuestionsView]", screen);

            // A random six-character suffix keeps texts left by earlier runs on the shared device
            // from matching.
            var first = "First question " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var second = "Second question " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Device.Run("type fragment_event_question_post_message " + first);
            screen = Device.Run("tap fragment_event_question_post_button");
            // The first post may open sign-up instead. After logging in, the test backs out at
            // most twice to return to the questions screen.
            if (screen.StartsWith("== MainMenuView [SignUpView]"))
            {
                Device.Run("type auth_login_edit Test Asker");
                screen = Device.Run("tap auth_btnLogin");
                for (var i = 0; i < 2 && !screen.StartsWith("== MainMenuView [EventQuestionsView]"); i++)
                    screen = Device.Run("back");
            }
            Device.Run("type fragment_event_question_post_message " + second);
            screen = Device.Run("tap fragment_event_question_post_button");

            Assert.Contains("text_block: " + first, screen);
            // The first question must appear above the second in the list.
            Assert.True(screen.IndexOf("text_block: " + first) < screen.IndexOf("text_block: " + second), screen);
            Assert.Contains(second, File.ReadAllText(Path.Combine(Device.DataDirectory, "mobileservices", "EventQuestion.json")));

            // Typing with no text leaves the field empty. Posting it must not add a row, so the
            // text_block counts stay equal.
            Device.Run("type fragment_event_question_post_message");
            var afterEmpty = Device.Run("tap fragment_event_question_post_button");
            Assert.Equal(screen.Split('\n').Count(l => l.Contains("text_block: ")), afterEmpty.Split('\n').Count(l => l.Contains("text_block: ")));

            var rows = screen.Split('\n').Where(l => l.Contains("text_block: ")).ToList();
            // The remove button's index is the second question's 1-based position among the
            // text_block rows.
            Device.Run("tap btnRemove " + (rows.IndexOf(rows.First(l => l.Contains(second))) + 1));
            // button1 answers the dialog that the remove tap opens.
            screen = Device.Run("tap button1");

            Assert.Contains("text_block: " + first, screen);
            Assert.DoesNotContain(second, screen);
            Assert.DoesNotContain(second, File.ReadAllText(Path.Combine(Device.DataDirectory, "mobileservices", "EventQuestion.json")));
            // Leaves the questions screen so that later tests continue from the session.
            Device.Run("back");
        }
    }
}
