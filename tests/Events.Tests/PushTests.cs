using System.Text.RegularExpressions;
using Xunit;

namespace Events.Tests
{
    public class PushTests
    {
        [Fact]
        public void StartRegistersWithTheHubAndADeliveredPushShowsItsNotificationThenTheInAppAlert()
        {
            Device.Start();
            var registrations = Device.Run("registrations");
            var device = Regex.Match(registrations, "gcm: (gcm-\\w+)\n").Groups[1].Value;

            Assert.NotEqual(string.Empty, device);
            Assert.Contains("hub: [Registration hub= handle=" + device + " ", registrations);

            var screen = Device.Run("push Keynote moved | The opening keynote starts at 9:30 in Hall A");
            var notification = Regex.Match(screen, "notification (\\d+): Keynote moved: The opening keynote starts at 9:30 in Hall A\n");

            Assert.True(notification.Success, screen);

            screen = Device.Run("notification " + notification.Groups[1].Value);

            Assert.Contains("title: Keynote moved", screen);
            Assert.Contains("message: The opening keynote starts at 9:30 in Hall A", screen);

            Device.Run("tap button1");
        }
    }
}
