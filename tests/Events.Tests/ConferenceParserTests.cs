/*
 * Parses one fixed conference settings XML with the app's ConferenceParser. The tests check the
 * root attributes, which UI components are kept and in what order, the attributes bound to
 * properties, the names taken from string resources, and that a negative id is rejected. Every
 * parse first calls Device.Start, which starts the shared device only once per run.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using Events.Components;
using Events.Components.Impl;
using Events.Components.Twitter;
using Xunit;

namespace Events.Tests
{
    public class ConferenceParserTests
    {
        /// <summary>
        /// Five component tags under UIComponents include a Chat without a room, and Services holds
        /// only a Speakers tag. The tests below rely on this exact mix.
        /// </summary>
        private const string SettingsXml =
@"<Conference id=""42"" timeOffset=""3"" conferenceColor=""#ff8800"" invertedTracks=""true"">
  <UIComponents>
    <Schedule />
    <Chat />
    <Chat room=""main"" />
    <HashtagNews user=""conf"" tag=""#conf2014"" />
    <Speakers />
  </UIComponents>
  <Services>
    <Speakers />
  </Services>
</Conference>";

        private static Conference Parse(string xml)
        {
            Device.Start();
            return new ConferenceParser().Parse(xml);
        }

        [Fact]
        public void RootAttributesDescribeTheConference()
        {
            var conference = Parse(SettingsXml);

            Assert.Equal(42u, conference.Id);
            Assert.Equal(3, conference.LocalTimeOffset);
            Assert.Equal("#ff8800", conference.ConferenceColor);
            Assert.True(conference.InvertedTracks);
        }

        [Fact]
        public void ValidComponentsAreKeptInDocumentOrder()
        {
            var types = Parse(SettingsXml).UIComponents.Select(c => c.GetType()).ToList();

            // Four types are expected: the five tags minus the Chat that has no room attribute, in
            // the order they appear in the XML.
            Assert.Equal(new[] { typeof(ScheduleComponent), typeof(ChatComponent), typeof(TwitterHashtagComponent), typeof(SpeakersComponent) }, types);
        }

        [Fact]
        public void ChatWithoutRoomIsDropped()
        {
            var chats = Parse(SettingsXml).UIComponents.OfType<ChatComponent>().ToList();

            Assert.Equal("main", Assert.Single(chats).RoomName);
        }

        [Fact]
        public void XmlAttributesFillTheTaggedProperties()
        {
            var news = Parse(SettingsXml).UIComponents.OfType<TwitterHashtagComponent>().Single();

            Assert.Equal("conf", news.User);
            Assert.Equal("#conf2014", news.Name);
        }

        [Fact]
        public void ComponentNamesComeFromTheStringResources()
        {
            var schedule = Parse(SettingsXml).UIComponents.OfType<ScheduleComponent>().Single();

            // The tag has no name attribute, so "Notes" can only come from the string resources.
            Assert.Equal("Notes", schedule.Name);
        }

        [Fact]
        public void ScreenTagsUnderServicesAreNotServices()
        {
            // Speakers under Services is a screen tag, so no service is created and the list is
            // empty.
            Assert.Empty(Parse(SettingsXml).Services);
        }

        [Fact]
        public void NegativeIdIsRejected()
        {
            // Only the id changes, to -1. Assert.Throws matches the exact type, so the parser must
            // throw a plain Exception and not a subclass.
            var ex = Assert.Throws<Exception>(() => Parse(SettingsXml.Replace(@"id=""42""", @"id=""-1""")));

            Assert.Contains("Invalid conference id", ex.Message);
        }
    }
}
