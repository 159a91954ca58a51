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
            // In the background the tapped notification starts the app anew, over the main screen left in the task.
            Device.Run("home");
            Assert.Contains("message: Lunch is served on the terrace", OpenPush("Lunch", "Lunch is served on the terrace"));
            Device.Run("tap button1");

            var registrations = Device.Run("registrations");
            var device = Regex.Match(registrations, "gcm: (gcm-\\w+)\n").Groups[1].Value;

            Assert.NotEqual(string.Empty, device);
            Assert.Contains("hub: [Registration hub= handle=" + device + " ", registrations);

            var screen = OpenPush("Keynote moved", "The opening keynote starts at 9:30 in Hall A");

            Assert.Contains("title: Keynote moved", screen);
            Assert.Contains("message: The opening keynote starts at 9:30 in Hall A", screen);

            Device.Run("tap button1");

            // Back from a menu screen returns to the main screen left in the task, and its menu works.
            Device.OpenMenuItem("Speakers");
            Device.Run("back");
            Assert.Contains("docName: Conference programme", Device.OpenMenuItem("Downloads"));
        }

        private static string OpenPush(string alert, string message)
        {
            var screen = Device.Run("push " + alert + " | " + message);
            var notification = Regex.Match(screen, "notification (\\d+): " + alert + ": " + message + "\n");

            Assert.True(notification.Success, screen);

            return Device.Run("notification " + notification.Groups[1].Value);
        }
    }
}
