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
            for (var attempt = 0; attempt < 5; attempt++)
            {
                var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
                var sessions = Enumerable.Range(0, lines.Count).Where(i => lines[i] == "reportItem")
                    .Select(i => lines.Skip(i).First(l => l.StartsWith("txt_title: "))).ToList();
                if (sessions.Contains("txt_title: " + title))
                    return run("tap reportItem " + (sessions.IndexOf("txt_title: " + title) + 1));
                run("menu");
                screen = run("menu");
            }
            Assert.Fail("no session " + title + " on\n" + screen);
            return null;
        }

        private static string OpenSession(string title)
        {
            return OpenSession(Device.Run, Device.OpenMenuItem("Notes"), title);
        }

        /// <summary>
        /// A second device as the host starts it with its clock option, on the test run's data server.
        /// </summary>
        internal sealed class ClockedDevice : IDisposable
        {
            private readonly System.Diagnostics.Process _process;

            public ClockedDevice(string clock)
            {
                Device.Start();
                DataDirectory = Path.Combine(Path.GetTempPath(), "events-tests-clock-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(DataDirectory);
                var hosts = Path.Combine(DataDirectory, "hosts.txt");
                File.WriteAllLines(hosts, File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "hosts.txt"))
                    .Select(l => l.Replace("127.0.0.1:5088", "127.0.0.1:" + Device.Server.Port)));
                var start = new System.Diagnostics.ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
                foreach (var arg in new[] { Path.Combine(System.AppContext.BaseDirectory, "AndroidHost.dll"), "--data", Path.Combine(DataDirectory, "device"), "--hosts", hosts, "--clock", clock })
                    start.ArgumentList.Add(arg);
                _process = System.Diagnostics.Process.Start(start);
                _process.ErrorDataReceived += (sender, e) => { };
                _process.BeginErrorReadLine();
                Screen = ReadScreen();
            }

            public string DataDirectory { get; private set; }

            public string Screen { get; private set; }

            public string Run(string command)
            {
                _process.StandardInput.WriteLine(command);
                return ReadScreen();
            }

            private string ReadScreen()
            {
                var text = new System.Text.StringBuilder();
                while (!text.ToString().EndsWith("> "))
                {
                    var c = _process.StandardOutput.Read();
                    if (c < 0)
                        break;
                    text.Append((char)c);
                }
                return text.ToString();
            }

            public string Table(string name)
            {
                var path = Path.Combine(DataDirectory, "device", "mobileservices", name + ".json");
                return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
            }

            public int Ratings(float rating)
            {
                return Table("SessionRating").Split('}').Count(row => row.Contains("\"Rating\": " + rating.ToString("0.0") + ","));
            }

            public void Dispose()
            {
                _process.StandardInput.WriteLine("quit");
                _process.WaitForExit(30000);
            }
        }

        [Fact]
        public void RatingAStartedSessionStoresThenUpdatesItAndOfflineItWaitsForTheNetwork()
        {
            using (var device = new ClockedDevice("2026-12-15 10:00"))
            {
                var screen = OpenSession(device.Run, device.Screen, "Building offline-first apps");
                Assert.Contains("reprtTitle: Building offline-first apps", screen);
                screen = device.Run("tap btnRate");
                Assert.Contains("toast: Проголосовать можно будет после начала доклада", screen);
                Assert.DoesNotContain("rate_buttons_layout", screen);
                for (var i = 0; i < 3 && !screen.StartsWith("== MainMenuView [ScheduleView"); i++)
                    screen = device.Run("back");

                Assert.Contains("reprtTitle: Opening keynote", OpenSession(device.Run, screen, "Opening keynote"));
                Assert.Contains("rate_button_4: 4", device.Run("tap btnRate"));
                device.Run("tap rate_button_4");
                Assert.Equal(1, device.Ratings(4));

                device.Run("tap btnRate");
                device.Run("tap rate_button_5");
                Assert.Equal(0, device.Ratings(4));
                Assert.Equal(1, device.Ratings(5));

                device.Run("network off");
                device.Run("tap btnRate");
                device.Run("tap rate_button_3");
                var database = Directory.GetFiles(device.DataDirectory, "default.db", SearchOption.AllDirectories).Single();
                using (var connection = new SQLite.SQLiteConnection(database))
                {
                    Assert.Equal(1, connection.ExecuteScalar<int>("select count(*) from PendingRating where Rating = 3"));
                    Assert.Equal(1, device.Ratings(5));

                    device.Run("network on");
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

            var first = "First question " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var second = "Second question " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Device.Run("type fragment_event_question_post_message " + first);
            screen = Device.Run("tap fragment_event_question_post_button");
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
            Assert.True(screen.IndexOf("text_block: " + first) < screen.IndexOf("text_block: " + second), screen);
            Assert.Contains(second, File.ReadAllText(Path.Combine(Device.DataDirectory, "mobileservices", "EventQuestion.json")));

            Device.Run("type fragment_event_question_post_message");
            var afterEmpty = Device.Run("tap fragment_event_question_post_button");
            Assert.Equal(screen.Split('\n').Count(l => l.Contains("text_block: ")), afterEmpty.Split('\n').Count(l => l.Contains("text_block: ")));

            var rows = screen.Split('\n').Where(l => l.Contains("text_block: ")).ToList();
            Device.Run("tap btnRemove " + (rows.IndexOf(rows.First(l => l.Contains(second))) + 1));
            screen = Device.Run("tap button1");

            Assert.Contains("text_block: " + first, screen);
            Assert.DoesNotContain(second, screen);
            Assert.DoesNotContain(second, File.ReadAllText(Path.Combine(Device.DataDirectory, "mobileservices", "EventQuestion.json")));
            Device.Run("back");
        }
    }
}
