/*
 * Full speaker record that extends the short speaker form with a city, a description and three
 * social-network handles. It uses the same speakers table and binds as an entity under "speakers".
 * Each equality method first runs the short-form comparison, then compares the added fields
 * through CompareUtils.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;
using Events.Data;
using Events.Utils;

namespace Events.Domain.Entities
{
	[Table("speakers")]
	[DataBinding("speakers", DataProcessorType.Entity)]
	public class SpeakerEntity : SpeakerShortEntity
	{
		public SpeakerEntity ()
		{
		}

		[JsonProperty("City")]
		public string City {
			get { return _city; }
			// The setter is internal, so code outside this assembly can only read the value; the
			// JsonProperty attribute still lets Json.NET fill it. VKAccount is the only added
			// property with a public setter.
			internal set { _city = value; }
		}

		[JsonProperty("Description")]
		public string Description {
			get { return _description; }
			internal set { _description = value; }
		}

		[JsonProperty("Facebook")]
		public string FacebookAccount {
			get { return _facebookAccount; }
			internal set { _facebookAccount = value; }
		}

		[JsonProperty("Twitter")]
		public string TwitterAccount {
			get { return _twitterAccount; }
			internal set { _twitterAccount = value; }
		}

		[JsonProperty("vk")]
		public string VKAccount {
			get { return _vkAccount; }
			set { _vkAccount = value; }
		}

		public override bool Equals (object obj)
		{
			// Any object that is not a SpeakerEntity, null included, gives false. base.Equals(obj)
			// runs SpeakerShortEntity's comparison of names, company and image names first.
			if (obj is SpeakerEntity) {
				if (!base.Equals(obj)) {
					return false;
				}
				SpeakerEntity speaker = obj as SpeakerEntity;
				return
					CompareUtils.IsEqual (speaker.City, City) &&
					CompareUtils.IsEqual (speaker.Description, Description) &&
					CompareUtils.IsEqual (speaker.FacebookAccount, FacebookAccount) &&
					CompareUtils.IsEqual (speaker.TwitterAccount, TwitterAccount) &&
					CompareUtils.IsEqual (speaker.VKAccount, VKAccount);
			}
			return false;
		}

		public override string ToString ()
		{
			// Only inherited fields are printed; city, description and the handles are left out.
			return string.Format ("[SpeakerEntity: firstName={0}, lastName={1}, company={2}, position={3}, id={4}]",
				this.FirstName, this.LastName, this.Company, this.Position, this.Id);
		}

		/// <summary>
		/// Here base.Equals(s) binds to SpeakerShortEntity.Equals(SpeakerShortEntity), so the same
		/// fields are compared as in the object version.
		/// </summary>
		public bool Equals (SpeakerEntity s)
		{
			return
				base.Equals (s) &&
					CompareUtils.IsEqual (s.City, City) &&
					CompareUtils.IsEqual (s.Description, Description) &&
					CompareUtils.IsEqual (s.FacebookAccount, FacebookAccount) &&
					CompareUtils.IsEqual (s.TwitterAccount, TwitterAccount) &&
					CompareUtils.IsEqual (s.VKAccount, VKAccount);
		}

		private string _city;
		private string _description;
		private string _facebookAccount;
		private string _twitterAccount;
		private string _vkAccount;
	}
}
