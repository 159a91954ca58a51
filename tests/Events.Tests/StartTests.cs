using Xunit;

namespace Events.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMenuFromSettingsAndTheScheduleFromTheBundledDatabase()
        {
            var screen = Device.Start();

            Assert.StartsWith("== MainMenuView [ScheduleView", screen);
            Assert.Contains(": Hall A", screen);
            Assert.Contains("txt_title: Opening keynote", screen);

            var menu = Device.Run("menu");
            Device.Run("menu");

            Assert.Contains("menu_title: Speakers", menu);
            Assert.Contains("menu_title: Chat", menu);
            Assert.Contains("menu_title: devconf2026", menu);
        }
    }
}
