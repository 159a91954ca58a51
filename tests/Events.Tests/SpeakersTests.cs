/*
 * Opens the speaker list from the menu and checks its index letters and the order of names. It
 * then opens speakers by their 1-based position: one without links, and one with a position, a
 * link that raises a view intent, and a session that opens its report screen.
 */
using Xunit;

namespace Events.Tests
{
    public class SpeakersTests
    {
        [Fact]
        public void SpeakersListOpensDetailsWhoseLinkAndSessionOpen()
        {
            var screen = Device.OpenMenuItem("Speakers");

            Assert.StartsWith("== MainMenuView [SpeakerListView]", screen);
            Assert.Contains("index: K O P S", screen);
            Assert.Matches("Maria Kuznetsova(.|\n)*Dmitry Orlov(.|\n)*Anna Petrova(.|\n)*Elena Smirnova(.|\n)*Ivan Sokolov", screen);

            // Position 4 is the fourth name in the order asserted above.
            screen = Device.Run("tap fullName 4");

            Assert.StartsWith("== MainMenuView [SpeakerView]", screen);
            Assert.Contains("speaker_description: Helps teams adopt new tools.", screen);
            // No speaker_link line appears, so this speaker has no links.
            Assert.DoesNotContain("speaker_link:", screen);

            Device.Run("back");
            screen = Device.Run("tap fullName 3");

            Assert.Contains("position: CTO", screen);
            Assert.Contains("speaker_description: Builds developer tools and talks about them.", screen);
            Assert.Contains("title: Closing panel", screen);

            screen = Device.Run("tap speaker_link 2");

            Assert.Contains("intent: android.intent.action.VIEW https://twitter.com/anna_petrova", screen);

            screen = Device.Run("tap title 1");

            Assert.StartsWith("== MainMenuView [ReportView]", screen);
            Assert.Contains("reprtTitle: Opening keynote", screen);
        }
    }
}
