using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain.Entities
{
	/// <summary>
	/// Link row pairing one session id with one location id. Several rows give a session many
	/// locations and a location many sessions.
	/// </summary>
	[Table("session_location")]
	public class SessionToLocationRelation : Entity 
	{
		private int id;
		private int sessionId;
		private int locationId;

	    public SessionToLocationRelation()
	    {
	    }

        /// <summary>
        /// Gets or sets the row id.
        /// </summary>
        /// <value>The row id.</value>
		[PrimaryKey]
        [AutoIncrement]
		public override int Id
		{
			get { return id; }
			set { id = value; }
		}

		public int SessionId
		{
			get { return sessionId; }
			set { sessionId = value; }
		}

		public int LocationId
		{
			get { return locationId; }
			set { locationId = value; }
		}

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Events.Domain.Entities.SessionToLocationRelation"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="Events.Domain.Entities.SessionToLocationRelation"/>.</returns>
		public override string ToString()
		{
			return string.Format("id={0}, sessionId={1}, locationId={2}", Id, SessionId, LocationId);
		}

	}


}
