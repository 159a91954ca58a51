/*
 * Opens the Downloads screen on the shared device and taps documents. The results are checked both
 * on screen and in the device's files/Documents folder. A good file must match the server's bytes
 * and open through an intent. An unsupported type must give a toast, a failed download an error
 * toast with no .tmp file left, and a cancelled slow download no file at all.
 */
using System;
using System.IO;
using Xunit;

namespace Events.Tests
{
    public class DocumentsTests
    {
        private static string DeviceDocument(string name)
        {
            return Path.Combine(Device.DataDirectory, "files", "Documents", name);
        }

        /// <summary>
        /// Runs the command, then lets the device run a second at a time until the screens so far show what is awaited.
        /// </summary>
        private static string RunUntil(string command, Func<string, bool> done)
        {
            var seen = Device.Run(command);
            // Waits up to 30 more seconds. Screens are appended instead of replaced, so a toast or
            // intent line that has already gone away still counts.
            for (var i = 0; i < 30 && !done(seen); i++)
                seen += Device.Run("wait 1");
            return seen;
        }

        [Fact]
        public void TappedDocumentIsDownloadedAndOpenedByItsType()
        {
            var screen = Device.OpenMenuItem("Downloads");

            Assert.StartsWith("== MainMenuView [DocumentListView]", screen);
            Assert.Contains("docName: Conference programme", screen);
            Assert.Contains("docName: Workshop notes", screen);

            screen = RunUntil("tap docName 1", s => s.Contains("intent:"));

            Assert.Contains("programme.pdf application/pdf", screen);
            // Compares the saved file byte for byte with the server's own copy.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Device.Server.DataDir, "event-1", "documents", "programme.pdf")), File.ReadAllBytes(DeviceDocument("programme.pdf")));

            // The third row's .xyz file is still saved even though no app can open it.
            screen = RunUntil("tap docName 3", s => s.Contains("toast:"));

            Assert.Contains("toast: The file format is not supported.", screen);
            Assert.True(File.Exists(DeviceDocument("workshop-notes.xyz")));
        }

        [Fact]
        public void MissingFileEndsInTheErrorMessageAndCancelLeavesNoFile()
        {
            Device.OpenMenuItem("Downloads");

            var screen = RunUntil("tap docName 2", s => s.Contains("toast_text:"));

            Assert.Contains("toast_text: There was an error downloading the file.", screen);
            Assert.False(File.Exists(DeviceDocument("venue-guide.pdf.tmp")));
            Assert.DoesNotContain("crash:", screen);

            // Removes any copy a previous download left so that the tap starts a fresh download.
            // File.Delete does nothing if the file is absent.
            File.Delete(DeviceDocument("programme.pdf"));
            // At 64 bytes a second the progress bar stays up long enough to tap cancel.
            Device.Server.BytesPerSecond = 64;
            try
            {
                RunUntil("tap docName 1", s => s.Contains("document_card_progress_bar: "));
                // Only the text after the last "== " is the current screen; earlier appended
                // screens still show the bar.
                screen = RunUntil("tap cancelProgress 1", s => !s.Substring(s.LastIndexOf("== ")).Contains("document_card_progress_bar"));

                Assert.DoesNotContain("document_card_progress_bar", screen.Substring(screen.LastIndexOf("== ")));
                Assert.False(File.Exists(DeviceDocument("programme.pdf")));
                Assert.False(File.Exists(DeviceDocument("programme.pdf.tmp")));
            }
            finally
            {
                // Resetting to 0, the server's default rate, in finally keeps other tests at full
                // speed even when an assert fails.
                Device.Server.BytesPerSecond = 0;
            }
        }
    }
}
