/*
 * An event view model's list of speakers and its duration in minutes.
 */
using System.Collections.Generic;
using Events.ViewModels;

namespace Events.ViewModels
{
    public interface IEventWithSpeakers
    {
        List<SpeakerShortViewModel> Speakers { get; }

        int Minutes { get; }
    }
}
