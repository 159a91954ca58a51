/*
 * Join row linking a track id to a speaker id in the track_speaker table. Its key is its own
 * auto-incremented Id, which SQLite fills on insert.
 */
using Events.Data;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain.Entities
{
	[Table("track_speaker")]
	public class TrackToSpeakerRelation : Entities.Entity
	{
		public TrackToSpeakerRelation ()
		{
		}

		[
			JsonProperty("id"),
			AutoIncrement,
			PrimaryKey
		]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int TrackId
		{
			get { return _trackId; }
			set { _trackId = value; }
		}

		public int SpeakerId
		{
			get { return _speakerId;}
			set { _speakerId = value; }
		}

		public override string ToString () {
			return string.Format ("id={0}, trackId={1}, speakerId={2}", Id, TrackId, SpeakerId);
		}

		private int _id;
		private int _trackId;
		private int _speakerId;
	}
}
