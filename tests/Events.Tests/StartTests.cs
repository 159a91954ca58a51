/*
 * Checks that a fresh start shows the main menu with the schedule grid filled from the bundled
 * database. It also checks that the side menu lists speakers, chat and the hashtag entry, and that
 * opening Notes shows the schedule.
 */
using Xunit;

namespace Events.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMenuFromSettingsAndTheScheduleFromTheBundledDatabase()
        {
            Device.Start();
            var screen = Device.StartScreen;

            Assert.StartsWith("== MainMenuView [ScheduleView", screen);
            Assert.Contains(": Hall A", screen);
            Assert.Contains("txt_title: Opening keynote", screen);

            var menu = Device.Run("menu");
            // The first menu command may not open the drawer, so a second one is sent when the
            // menu list is missing.
            if (!menu.Contains("menu_listView"))
                menu = Device.Run("menu");

            Assert.Contains("menu_title: Speakers", menu);
            Assert.Contains("menu_title: Chat", menu);
            Assert.Contains("menu_title: devconf2026", menu);
            Assert.Contains("ScheduleView", Device.OpenMenuItem("Notes"));
        }
    }
}
