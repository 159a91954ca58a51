/*
 * Join row linking a session id to a speaker id in the session_speaker table. It overrides the
 * base Id with its own auto-incremented primary key, which SQLite assigns on insert.
 */
using Events.Data;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain.Entities
{
	[Table("session_speaker")]
	public class SessionToSpeakerRelation : Entities.Entity
	{
		public SessionToSpeakerRelation ()
		{
		}

		[
			JsonProperty("id"),
			PrimaryKey,
			AutoIncrement
		]
		public override int Id {
			get { return _id; }
			set { _id = value; }
		}

		public int SessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}

		public int SpeakerId
		{
			get { return _speakerId; }
			set { _speakerId = value; }
		}

		public override string ToString () {
			return string.Format ("id={0}, sessionId={1}, speakerId={2}", Id, SessionId, SpeakerId);
		}

		private int _id;
		private int _sessionId;
		private int _speakerId;
	}
}
