/*
 * Short speaker record mapped to the speakers table, holding names, company, position and server
 * paths for a photo and a thumbnail. ImageName and ThumbnailName are derived from those paths and
 * are not stored. Equality compares the derived file names instead of the full paths, so the same
 * file under another folder still counts as equal. SpeakerEntity builds on this class and its
 * equality.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;
using Events.Data;
using System.Linq;
using Events.Utils;

namespace Events.Domain.Entities
{
	[Table("speakers")]
	public class SpeakerShortEntity : Entities.Entity
	{
		public SpeakerShortEntity ()
		{
		}

		[JsonProperty("firstName")]
		public string FirstName {
			get { return _firstName; }
			set { _firstName = value; }
		}

		[JsonProperty("lastName")]
		public string LastName {
			get { return _lastName; }
			set { _lastName = value; }
		}

		[JsonProperty("Company")]
		public string Company {
			get { return _company; }
			set { _company = value; }
		}

		[JsonProperty ("Position")]
		public string Position {
			get { return _position; }
			set { _position = value; }
		}

		[JsonProperty("ImagePath")]
		public string ImagePath {
			get { return _imagePath; }
			set { _imagePath = value; }
		}

		[Ignore]
		public string ImageName {
			// Takes the last segment after '/', so "a/b/c.png" gives "c.png". A path without a
			// slash is returned whole, and a null path gives null.
			get { return ImagePath != null ? ImagePath.Split ('/').Last () : null; }
		}

		[JsonProperty("ThumbnailPath")]
		public string ThumbnailPath {
			get { return _thumnailPath; }
			set { _thumnailPath = value; }
		}

		[Ignore]
		public string ThumbnailName {
			get { return ThumbnailPath != null ? ThumbnailPath.Split ('/').Last () : null; }
		}

		/// <summary>
		/// Any object that is not a SpeakerShortEntity, null included, is unequal. Position is not
		/// part of the comparison.
		/// </summary>
		public override bool Equals (object obj)
		{
			if (obj is SpeakerShortEntity) {
				if (!base.Equals(obj)) {
					return false;
				}
				SpeakerShortEntity speaker = obj as SpeakerShortEntity;
				return
					CompareUtils.IsEqual (speaker.Company, Company) &&
					CompareUtils.IsEqual (speaker.FirstName, FirstName) &&
					CompareUtils.IsEqual (speaker.LastName, LastName) &&
					CompareUtils.IsEqual (speaker.ImageName, ImageName) &&
					CompareUtils.IsEqual (speaker.ThumbnailName, ThumbnailName);
			}
			return false;
		}

		/// <summary>
		/// This typed overload compares the same field set as Equals(object).
		/// </summary>
		public bool Equals (SpeakerShortEntity s)
		{
			return 
				base.Equals (s) &&
					CompareUtils.IsEqual (s.Company, Company) &&
					CompareUtils.IsEqual (s.FirstName, FirstName) &&
					CompareUtils.IsEqual (s.LastName, LastName) &&
					CompareUtils.IsEqual (s.ImageName, ImageName) &&
					CompareUtils.IsEqual (s.ThumbnailName, ThumbnailName);
		}


		private string _firstName;
		private string _lastName;
		private string _company;
		private string _position;
		private string _imagePath;
		private string _thumnailPath;
	}
}
