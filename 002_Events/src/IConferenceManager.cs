/*
 * Opens a conference from an XML string or from an object, and exposes the current conference.
 */
using Events.Components;

namespace Events
{
    public interface IConferenceManager
    {
        void OpenConference(string xmlString);
        void OpenConference(IConference conference);

        IConference CurrentConferece { get; }
    }
}
