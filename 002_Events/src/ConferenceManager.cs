/*
 * Holds the conference currently in use, set either from a parsed XML string or from a ready
 * conference object; each call replaces the previous one.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using Events.Components;
using Events.DataBindings;


using MvxCommand = System.Windows.Input.ICommand;

namespace Events
{
    public class ConferenceManager : IConferenceManager
    {
        public Components.IConference CurrentConferece { get; private set; }

        public ConferenceManager()
        {
        }

        public void OpenConference(string xmlString)
        {
            var parser = new ConferenceParser();
            // The parse finishes before the assignment, so if Parse throws, the current conference
            // is left unchanged.
            var conference = parser.Parse(xmlString);
            CurrentConferece = conference;
        }

        public void OpenConference(IConference conference)
        {
            CurrentConferece = conference;
        }
    }
}
