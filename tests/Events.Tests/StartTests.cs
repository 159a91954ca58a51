using Xunit;

namespace Events.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheScheduleBuiltFromTheBundledDatabase()
        {
            var screen = Device.Start();

            Assert.StartsWith("== MainMenuView [ScheduleView", screen);
            Assert.Contains(": Hall A", screen);
            Assert.Contains(": Room C", screen);
            Assert.Contains("txt_title: Opening keynote", screen);
        }
    }
}
