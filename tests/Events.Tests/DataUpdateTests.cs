/*
 * Drives the shared device's schedule and edits the server's copied JSON files under
 * Device.Server.DataDir. Turning the network off and on prompts an update. The tests check that
 * changed content alone is not shown while ConferenceInfo.json is unchanged, that the
 * request_update alarm is set again, and that a newer date in ConferenceInfo.json makes the
 * changed title appear.
 */
using System.IO;
using System.Linq;
using Android;
using Xunit;

namespace Events.Tests
{
    public class DataUpdateTests
    {
        /// <summary>
        /// Runs the command, then lets the device run for up to four seconds until the screen shows the text.
        /// </summary>
        private static string ScheduleShowing(string text, string command)
        {
            var screen = Device.Run(command);
            // Runs "wait 0.2" at most 50 more times. It returns null when the text never appears,
            // and the Assert.Null below relies on that.
            for (var i = 0; i < 50 && !screen.Contains(text); i++)
                screen = Device.Run("wait 0.2");
            return screen.Contains(text) ? screen : null;
        }

        [Fact]
        public void NewerServerDataShowsOnTheScheduleAndTheSameVersionIsNotMergedAgain()
        {
            Device.OpenMenuItem("Notes");
            Assert.NotNull(ScheduleShowing("txt_title: Async and await in practice", "scroll horizontalScroll1 400 0"));
            Assert.NotNull(ScheduleShowing("txt_title: Observability for mobile backends", "scroll scrollView 0 700"));
            Device.Run("scroll scrollView 0 -700");

            var serverData = Path.Combine(Device.Server.DataDir, "ru-RU");
            var content = Path.Combine(serverData, "UpdatedContent.json");
            // Only UpdatedContent.json changes here. ConferenceInfo.json keeps its date, so the
            // update sees the same version and shows nothing new.
            File.WriteAllText(content, File.ReadAllText(content).Replace("Async and await in practice", "Async patterns in C#"));
            Device.Run("network off");
            Assert.Null(ScheduleShowing("txt_title: Async patterns in C#", "network on"));
            // The periodic update finds nothing new and still sets the next one.
            Assert.StartsWith("alarm: ", Device.Run("alarm #request_update"));
            // Polls the host's alarm list up to 20 times for a newly set alarm whose action ends
            // in #request_update.
            for (var i = 0; i < 20 && !HostDevice.Alarms.Any(a => a.Operation.Intent.Action.EndsWith("#request_update")); i++)
                Device.Run("wait 0.2");
            Assert.Contains(HostDevice.Alarms, a => a.Operation.Intent.Action.EndsWith("#request_update"));

            var info = Path.Combine(serverData, "ConferenceInfo.json");
            // Moving the date in ConferenceInfo.json marks the server data as newer, so the edited
            // title is now expected after the network returns.
            File.WriteAllText(info, File.ReadAllText(info).Replace("2026-12-10", "2026-12-11"));
            Device.Run("network off");
            Assert.NotNull(ScheduleShowing("txt_title: Async patterns in C#", "network on"));

            // The update's message closes itself after four seconds.
            Device.Run("scroll horizontalScroll1 -400 0");
            Device.Run("wait 4");
        }
    }
}
