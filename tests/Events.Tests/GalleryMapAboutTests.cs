/*
 * Opens the After Party gallery, the map and both About pages from the shared device's menu. It
 * also checks the map's install dialog while HostDevice reports that Play Services are missing.
 */
using Android;
using Xunit;

namespace Events.Tests
{
    public class GalleryMapAboutTests
    {
        [Fact]
        public void AfterPartyShowsTheFirstPictureAndASwipeTheNext()
        {
            var screen = Device.OpenMenuItem("After Party");

            Assert.StartsWith("== MainMenuView [ImagesListView]", screen);
            Assert.Contains("picturesPagerIndicator", screen);
            Assert.Contains("-: Guests arrive at the river terrace.", screen);

            screen = Device.Run("swipe picturesPager");

            Assert.Contains("-: The band plays the second set.", screen);
            Assert.DoesNotContain("Guests arrive", screen);
        }

        [Fact]
        public void MapShowsAMarkerForEachPointAndTheCameraOnTheirMiddle()
        {
            // About is opened first, so tapping Map switches screens instead of depending on
            // whatever screen an earlier test left.
            Device.OpenMenuItem("About");
            var screen = Device.OpenMenuItem("Map");

            Assert.StartsWith("== MainMenuView [MapView]", screen);
            Assert.Contains("marker: Conference venue (55.7558, 37.6173)", screen);
            Assert.Contains("marker: Afterparty terrace (55.7601, 37.6186)", screen);
            Assert.Contains("marker: Hotel (55.752, 37.6156)", screen);
            // The camera target matches the mean of the three points: (55.7558+55.7601+55.752)/3 ≈
            // 55.756 and (37.6173+37.6186+37.6156)/3 ≈ 37.6172.
            Assert.Contains("camera: (55.756, 37.6172) zoom ", screen);
        }

        [Fact]
        public void WithoutPlayServicesTheMapShowsTheCodesDialogAndItsButtonClosesIt()
        {
            Device.OpenMenuItem("About");
            // Restored in finally so that later map tests see Play Services again even if an
            // assert fails.
            HostDevice.PlayServicesAvailable = false;
            try
            {
                var screen = Device.OpenMenuItem("Map");

                Assert.Contains("title: Install Google Play Services", screen);
                Assert.DoesNotContain("marker:", screen);

                screen = Device.Run("tap button1");

                Assert.StartsWith("== MainMenuView [MapView]", screen);
                Assert.DoesNotContain("Install Google Play Services", screen);
                Assert.DoesNotContain("crash:", screen);
            }
            finally
            {
                HostDevice.PlayServicesAvailable = true;
            }
        }

        [Fact]
        public void AboutPagesShowTheConferencePageAndTheStaticLayout()
        {
            // There are two About menu items. The second opens the conference description page and
            // the first the static layout.
            var screen = Device.OpenMenuItem("About", 2);

            Assert.StartsWith("== MainMenuView [AboutDescriptionView]", screen);
            Assert.Contains("page: DevConf 2026 Two days of talks on mobile apps and backend services", screen);

            screen = Device.OpenMenuItem("About");

            Assert.StartsWith("== MainMenuView [AboutView]", screen);
            Assert.Contains("-: About the application", screen);
        }
    }
}
