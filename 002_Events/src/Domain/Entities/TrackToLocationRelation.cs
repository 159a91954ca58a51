using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;

namespace Events.Domain.Entities
{
	/// <summary>
	/// Link row pairing one track id with one location id. Several rows give many-to-many links.
	/// </summary>
	[Table("track_location")]
	public class TrackToLocationRelation : Entity 
	{
		private int id;
		private int trackId;
		private int locationId;

	    public TrackToLocationRelation()
	    {
	    }

        /// <summary>
        /// Gets or sets the row id.
        /// </summary>
        /// <value>The row id.</value>
		[PrimaryKey]
        [AutoIncrement]
        [JsonProperty("id")]
		public override int Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// TrackId and LocationId have no JsonProperty, so Newtonsoft matches their JSON names
		/// without regard to case.
		/// </summary>
		public int TrackId
		{
			get { return trackId; }
			set { trackId = value; }
		}

		public int LocationId
		{
			get { return locationId; }
			set { locationId = value; }
		}

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Events.Domain.Entities.TrackToLocationRelation"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="Events.Domain.Entities.TrackToLocationRelation"/>.</returns>
		public override string ToString()
		{
			return string.Format("id={0}, TrackId={1}, locationId={2}", Id, TrackId, LocationId);
		}

	}


}
