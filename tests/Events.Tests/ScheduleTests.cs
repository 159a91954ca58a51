/*
 * Drives the app through text commands sent to Device and checks the screen dumps it returns,
 * where each view is a line of "id: text". Cell and Nth turn a title into a 1-based position among
 * the lines with one id, the form the tap commands take. Back sends back twice when the dump still
 * shows a report. The first test clears favourites left from earlier runs, then marks, checks and
 * unmarks sessions. The theory runs on its own ClockedDevice set to a given host time.
 */
using System.Linq;
using Cirrious.CrossCore;
using Events.DAL;
using Xunit;

namespace Events.Tests
{
    /// <summary>
    /// The schedule screen as a person uses it: the grid, a session's details, favourites and what's on.
    /// </summary>
    public class ScheduleTests
    {
        [Fact]
        public void GridSwitchesDayOpensDetailsAndMarkedFavouritesFollowOnTheFavouritesTab()
        {
            Device.OpenMenuItem("Notes");
            var screen = Device.Run("tap ic_schedule");
            Assert.Contains("[ScheduleView, NewTimeTableView]", screen);
            Assert.Contains("-: Room C", screen);
            Assert.Contains("txt_title: Designing for small screens", Device.Run("scroll scrollView 0 1500"));
            screen = Device.Run("scroll scrollView 0 -1500");
            // Favourites are kept in IIdStorage between runs, so a long tap is sent on a cell
            // whose id is still stored, and the test starts with neither session marked.
            if (Mvx.Resolve<IIdStorage>().ContainsIdForKey(1, IdStorageKeys.FavoriteKey))
                screen = Device.Run("longtap " + Cell(screen, "Opening keynote"));
            if (Mvx.Resolve<IIdStorage>().ContainsIdForKey(3, IdStorageKeys.FavoriteKey))
                screen = Device.Run("longtap " + Cell(screen, "Scaling SQL databases"));

            // The report lists all of the session's rooms joined by commas, and tapping the empty
            // star switches it to the filled one.
            screen = Device.Run("tap " + Cell(screen, "Opening keynote"));
            Assert.Contains("reprtTitle: Opening keynote", screen);
            Assert.Contains("location: Hall A, Hall B", screen);
            Assert.Contains("TextViewSpeakerFullName: Anna Petrova", screen);
            Assert.Contains("actionbar_favorite_true", Device.Run("tap actionbar_favorite_false"));
            screen = Back();
            // A long tap on the grid cell marks this session without opening it.
            Device.Run("longtap " + Cell(screen, "Scaling SQL databases"));

            screen = Device.Run("tap ic_favorites");
            Assert.Contains("reprtTitle: Opening keynote", screen);
            Assert.Contains("reprtTitle: Scaling SQL databases", screen);
            // The favourites list shows entries as reprtTitle lines, so the keynote's position is
            // counted among those lines.
            Device.Run("tap reprtTitle " + Nth(screen, "reprtTitle", "Opening keynote"));
            Device.Run("tap actionbar_favorite_true");
            screen = Back();
            Assert.Contains("[ScheduleView, FavoritesListView]", screen);
            Assert.DoesNotContain("Opening keynote", screen);
            Assert.Contains("reprtTitle: Scaling SQL databases", screen);

            Assert.Contains("listViewWhatsOn", Device.Run("tap ic_whats_on"));
            // This long tap undoes the mark set on this session from the grid.
            Device.Run("longtap " + Cell(Device.Run("tap ic_schedule"), "Scaling SQL databases"));
        }

        /// <summary>
        /// Each row sets the host clock and expects a section heading and one line: a running
        /// session under NOW, an upcoming one under SOON, or the empty message with the list's id.
        /// </summary>
        [Theory]
        [InlineData("2026-12-15 09:50", "-: NOW", "reprtTitle: Opening keynote")]
        [InlineData("2026-12-15 10:20", "-: SOON", "reprtTitle: Scaling SQL databases")]
        [InlineData("2026-12-15 11:40", "-: Nothing is on now or in the next 15 minutes.", "listViewWhatsOn")]
        public void WhatsOnFollowsTheHostsClock(string clock, string section, string shown)
        {
            using (var device = new ClockedDevice(clock))
            {
                device.Run("tap ic_whats_on");
                var screen = device.Run("wait 1");

                Assert.Contains("[ScheduleView, WhatsOnListView]", screen);
                Assert.Contains(section, screen);
                Assert.Contains(shown, screen);
            }
        }

        private static string Cell(string screen, string title)
        {
            return "txt_title " + Nth(screen, "txt_title", title);
        }

        private static int Nth(string screen, string id, string text)
        {
            // Only trimmed lines equal to the id or starting with "id:" are kept, so views of that
            // id with no text still count. For example, lines "txt_title: A", "txt_title" and
            // "txt_title: B" give B the position 3.
            var shown = screen.Split('\n').Select(l => l.Trim()).Where(l => l == id || l.StartsWith(id + ":")).ToList();
            // IndexOf gives -1 for a missing text, so the result is 0 then. Otherwise it is the
            // 1-based position.
            return shown.IndexOf(id + ": " + text) + 1;
        }

        // A toast the grid showed may still be open; the first back then only closes it.
        private static string Back()
        {
            var screen = Device.Run("back");
            return screen.Contains("[ReportView]") ? Device.Run("back") : screen;
        }
    }
}
