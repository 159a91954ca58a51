/*
 * Describes one conference: its numeric id, context, lists of UI and service components, local
 * time offset, update path, color and a track inversion flag.
 */
using System.Collections.Generic;

namespace Events.Components
{
	public interface IConference
	{
		uint Id { get; }

		ConferenceContext Context { get; }

		List<IUIComponent> UIComponents { get; }

		List<IServiceComponent> Services { get; }

		int LocalTimeOffset { get; }

		string UpdatePath { get; }

        string ConferenceColor { get; }

        bool InvertedTracks { get; }
	}
}
