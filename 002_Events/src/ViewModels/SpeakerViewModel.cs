/*
 * The detail view of one speaker. It stores the full speaker entity in the inherited Speaker
 * property and exposes the city, description, position, social accounts and the speaker's
 * sessions. Init loads the speaker by id. The id is written to the state bundle and parsed back
 * from it on reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.Utils;

namespace Events.ViewModels
{
	public class SpeakerViewModel : SpeakerShortViewModel
	{
		private SimpleObservableCollection<TimeTableItemViewModel> _events;
		
		public SpeakerViewModel()
		{
		}

		private SpeakerEntity FullSpeaker
		{
			// Returns null when Speaker does not hold a SpeakerEntity.
			get { return Speaker as SpeakerEntity; }
			set { Speaker = value; }
		}

		public string City => FullSpeaker.City ?? string.Empty;

		public string Description => FullSpeaker.Description;

		public bool HasDescription => !string.IsNullOrWhiteSpace(Description);

		public bool HasReports => Events != null && Events.Any();

		public bool ShouldSplitView => HasReports && HasDescription;

		public bool HasPosition => !string.IsNullOrWhiteSpace(Position);

		public bool HasCompany => !string.IsNullOrWhiteSpace(Company);

		public string Position => FullSpeaker.Position;

		public List<string> Links
		{
			get {
				// Kept in the order VK, Twitter, Facebook. Null accounts are dropped, while empty
				// strings are kept.
				return new List<string>(
					new string[] {
					FullSpeaker.VKAccount,
					FullSpeaker.TwitterAccount,
					FullSpeaker.FacebookAccount
				}.Where(l => l != null));
			}
		}

		public string VKAccount => FullSpeaker.VKAccount;

		public string TwitterAccount => FullSpeaker.TwitterAccount;

		public string FacebookAccount => FullSpeaker.FacebookAccount;

		public string CityImage => StringUtils.CityImageName(FullSpeaker.City);

		/// <summary>
		/// Sessions are loaded on first read and cached in _events. Later assignments to
		/// FullSpeaker do not reload them.
		/// </summary>
		public IObservableCollection<TimeTableItemViewModel> Events => _events ??
			(_events = new SimpleObservableCollection<TimeTableItemViewModel>(
				Mvx.Resolve<ISessionsAccessor>().AllForSpeakerId(FullSpeaker.Id)
					.Select(TimeTableItemViewModel.CreateInstance)));

		public static SpeakerViewModel CreateForSpeaker(SpeakerEntity speaker)
		{
			var viewModel = new SpeakerViewModel
			{
				FullSpeaker = speaker,
			};
			return viewModel;
		}

		public void UpdateFromOther(SpeakerViewModel other)
		{
			FullSpeaker = other.FullSpeaker;
		}

		public override string Title
		{
			get { return Strings.Title_speaker; }
		}

		public void Init(int speakerId)
		{
			FullSpeaker = Mvx.Resolve<DAL.ISpeakerAccessor>().Find(speakerId);
		}

		protected override void ReloadFromBundle(IMvxBundle state)
		{
			base.ReloadFromBundle(state);

			if (state?.Data != null && state.Data.Any())
			{
				try
				{
					// Reads the value under the first key, whatever its name. A non-numeric value
					// throws FormatException, which is caught, leaving the speaker unchanged.
					var id = Int32.Parse(state.Data[state.Data.Keys.First()]);

					Init(id);
				}
				catch (FormatException)
				{
				}
			}
		}

		protected override void SaveStateToBundle(IMvxBundle bundle)
		{
			base.SaveStateToBundle(bundle);

			// Saved as decimal text, for example Id 42 as "42", which ReloadFromBundle parses
			// back.
			bundle.Data.Add("id", FullSpeaker.Id.ToString());
		}
	}
}
