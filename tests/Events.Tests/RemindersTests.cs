using System.Linq;
using Xunit;

namespace Events.Tests
{
    public class RemindersTests
    {
        [Fact]
        public void FavouriteReminderShowsInTheAppAndFromTheStatusBarOpensTheSession()
        {
            // Before the keynote (09:00 on 15 December), so a favourite still gets its reminder.
            using (var device = new ClockedDevice("2026-12-15 08:00"))
            {
                device.Run("longtap reportItem 1");
                device.Run("longtap reportItem 1");
                Assert.StartsWith("! no alarm set", device.Run("alarm .ActionShowFavorites"));
                device.Run("longtap reportItem 1");

                var screen = device.Run("alarm .ActionShowFavorites");
                Assert.Contains("message: Anna Petrova \"Opening keynote\" начинается в 09:00", screen);
                device.Run("tap button2");

                device.Run("longtap reportItem 1");
                device.Run("longtap reportItem 1");
                device.Run("home");
                screen = device.Run("alarm .ActionShowFavorites");
                Assert.Contains("(home screen: the app is in the background)", screen);
                var line = screen.Split('\n').First(l => l.EndsWith("Petrova: Opening keynote"));

                screen = device.Run("notification " + line.Split(' ', ':')[1]);
                Assert.Contains("reprtTitle: Opening keynote", screen);

                // Back past the session (and a toast over it) to the main screen that was left in the background, whose menu works.
                for (var i = 0; i < 3 && !screen.Contains("== MainMenuView [ScheduleView"); i++)
                    screen = device.Run("back");
                var menu = device.Run("menu").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("menu_title: ")).ToList();
                Assert.Contains("fullName: Anna Petrova", device.Run("tap menu_title " + (menu.IndexOf("menu_title: Speakers") + 1)));
            }
        }

        [Fact]
        public void OnlyTheFutureOrganiserNoticeIsScheduled()
        {
            // The notice of 1 December 2026 is past, so the one of 1 December 2027 is the only notice alarm; on a device outside
            // UTC it is due at the same local time.
            using (var device = new ClockedDevice("2026-12-15 08:00", "Europe/Moscow"))
            {
                Assert.StartsWith("alarm: 2027-12-01 10:00:00", device.Run("alarm .ActionShow"));
                Assert.StartsWith("! no alarm set", device.Run("alarm .ActionShow"));
            }
        }
    }
}
