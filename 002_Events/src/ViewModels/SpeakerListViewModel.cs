/*
 * Lists every speaker from the speaker accessor, ordered by the text "last name, space, first
 * name", and wraps each one as a short speaker view model. Loading is synchronous because IsAsync
 * returns false.
 */
using System.Linq;
using Cirrious.CrossCore;
using Events.Domain.Entities;

namespace Events.ViewModels
{
	public class SpeakerListViewModel : ClickableListViewModel<SpeakerShortViewModel>
	{
		public SpeakerListViewModel()
			: base(() =>
					Mvx.Resolve<DAL.ISpeakerAccessor>().All()
						.OrderBy(speaker => string.Format("{0} {1}", speaker.LastName, speaker.FirstName))
						.Select(SpeakerShortViewModel.CreateForSpeaker))
		{
		}

		public override string Title
		{
			get { return Strings.Title_speakers; }
		}

		protected override bool IsAsync()
		{
			return false;
		}
	}
}
