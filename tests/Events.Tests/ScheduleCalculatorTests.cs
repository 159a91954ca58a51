/*
 * Checks the layout the schedule calculator service computes from the bundled data. Calculate
 * starts the device, resolves the service from the Mvx container and returns its Schedule, and
 * each test reads locations, events or day breaks from it: room order, the column and width of a
 * session held in two rooms, its vertical offset and length, and the break between two days.
 */
using System.Linq;
using Cirrious.CrossCore;
using Events.Services;
using Xunit;

namespace Events.Tests
{
    /// <summary>
    /// The schedule the app calculates from the bundled sample conference: three rooms, sessions on 15 and 16 December.
    /// </summary>
    public class ScheduleCalculatorTests
    {
        private static Schedule Calculate()
        {
            Device.Start();
            return Mvx.Resolve<IScheduleCalculatorService>().Schedule;
        }

        [Fact]
        public void RoomsBecomeColumnsInPositionOrder()
        {
            Assert.Equal(new[] { "Hall A", "Hall B", "Room C" }, Calculate().Locations.Select(l => l.Title));
        }

        [Fact]
        public void SessionInTwoRoomsStartsAtTheLeftOneAndSpansBoth()
        {
            var keynote = Calculate().Events.Single(e => e.Title == "Opening keynote");

            // The session is in the first two rooms, so X is the leftmost column (0) and Width is
            // the number of rooms it covers (2).
            Assert.Equal(0, keynote.X);
            Assert.Equal(2, keynote.Width);
        }

        [Fact]
        public void FirstSessionStartsSevenMinutesBelowTheTop()
        {
            var keynote = Calculate().Events.Single(e => e.Title == "Opening keynote");

            Assert.Equal(7, keynote.Y);
            Assert.Equal(60, keynote.Minutes);
        }

        [Fact]
        public void TheNightBetweenTwoDaysStartsANewDay()
        {
            var schedule = Calculate();

            Assert.Equal(2, schedule.DayBreaks.Count);
            // DayBreaks[1] is the second of the two breaks, so a session on the second day must
            // lie below it.
            Assert.True(schedule.Events.Single(e => e.Title == "UI testing on devices").Y > schedule.DayBreaks[1].Y);
        }
    }
}
