using System;
using System.Linq;
using Android;
using Cirrious.CrossCore;
using Events.DAL;
using Xunit;

namespace Events.Tests
{
    public class RemindersTests
    {
        [Fact]
        public void FavouriteReminderShowsInTheAppAndFromTheStatusBarOpensTheSession()
        {
            Device.OpenMenuItem("Notes");
            // The device is shared, so a favourite left by another test is cleared first and
            // counting starts unmarked.
            if (Mvx.Resolve<IIdStorage>().ContainsIdForKey(1, IdStorageKeys.FavoriteKey))
                Device.Run("longtap reportItem 1");
            var alarmsBefore = FavouriteAlarmCount();
            Device.Run("longtap reportItem 1");
            // Marking adds exactly one favourite alarm; unmarking removes it.
            Assert.Equal(alarmsBefore + 1, FavouriteAlarmCount());
            Device.Run("longtap reportItem 1");
            Assert.Equal(alarmsBefore, FavouriteAlarmCount());
            Device.Run("longtap reportItem 1");

            var screen = FireAlarmsUntil("начинается");
            Assert.Contains("message: Anna Petrova \"Opening keynote\" начинается в 09:00", screen);
            Device.Run("tap button2");

            // Unmarked and marked again so a favourite alarm is set anew before the app goes to
            // the home screen.
            Device.Run("longtap reportItem 1");
            Device.Run("longtap reportItem 1");
            Device.Run("home");
            screen = FireAlarmsUntil("Petrova: Opening keynote");
            Assert.Contains("(home screen: the app is in the background)", screen);
            var line = screen.Split('\n').First(l => l.EndsWith("Petrova: Opening keynote"));

            // The second token of the line, split on spaces and colons, is passed to the
            // notification command.
            screen = Device.Run("notification " + line.Split(' ', ':')[1]);
            Assert.Contains("reprtTitle: Opening keynote", screen);

            // Back past the session (and a toast over it) to the main screen that was left in the background, whose menu works.
            for (var i = 0; i < 3 && !screen.Contains("== MainMenuView [ScheduleView"); i++)
                screen = Device.Run("back");
            Assert.Contains("fullName: Anna Petrova", Device.OpenMenuItem("Speakers"));
        }

        [Fact]
        public void OnlyTheFutureOrganiserNoticeIsScheduled()
        {
            Device.Start();

            var notices = HostDevice.Alarms.Where(a => a.Operation.Intent.Action.EndsWith(".ActionShow")).Select(a => a.Due).ToList();

            // DateTime equality compares ticks only, so this matches whatever Kind Due has.
            Assert.Contains(new DateTime(2027, 12, 1, 10, 0, 0), notices);
            Assert.All(notices, due => Assert.True(due > DateTime.Now));

            // On a device outside UTC the notice is due at the same local time.
            using (var device = new ClockedDevice("2026-12-15 08:00", "Europe/Moscow"))
                Assert.StartsWith("alarm: 2027-12-01 10:00:00", device.Run("alarm .ActionShow"));
        }

        private static int FavouriteAlarmCount()
        {
            return HostDevice.Alarms.Count(a => a.Operation.Intent.Action.EndsWith(".ActionShowFavorites"));
        }

        private static string FireAlarmsUntil(string shown)
        {
            var screen = string.Empty;
            // At most 10 firings; "! no alarm" ends the loop at once.
            for (var i = 0; i < 10 && !screen.Contains(shown) && !screen.StartsWith("! no alarm"); i++)
                screen = Device.Run("alarm .ActionShowFavorites");
            return screen;
        }
    }
}
