/*
 * Notification record with a title, a message and a time, bound to the "notifications" entity
 * binding and its SQLite table. The time is held once, in UTC: UTCTime normalises values coming
 * from code or from the database, and TimeString is the JSON form under "Time", written and parsed
 * with a fixed pattern.
 */
using Events.Data;
using Events.Utils;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using System;

namespace Events.Domain.Entities
{
	[DataBinding("notifications", DataProcessorType.Entity)]
	[Table("notifications")]
	public class NotificationEntity : Entity
	{
		#region Constants

		/// <summary>
		/// The pattern has no fraction and no zone, so sub-second parts are dropped: 12:00:00.750
		/// is written as 12:00:00.
		/// </summary>
		const string TimeFormat = "yyyy-MM-ddTHH:mm:ss";

		#endregion

		#region Constructors

		public NotificationEntity ()
		{
		}

		#endregion

		#region Entity properties

		[JsonIgnore]
		public DateTime UTCTime
		{
			get { return _utcTime; }
			set 
			{ 
				// Local values are shifted by the device zone, while Utc values keep their ticks
				// through SpecifyKind.
				if (value.Kind.Equals (DateTimeKind.Local)) {
					_utcTime = value.ToUniversalTime ();
				} else {
					// An unspecified kind, as the column reads back from the database, is already UTC.
					_utcTime = DateTime.SpecifyKind (value, DateTimeKind.Utc);
				}
			}
		}

		/// <summary>
		/// The property is internal, so Json.NET reaches it only through this attribute.
		/// </summary>
		[JsonProperty("Time")]
		internal string TimeString
		{
			get { return _utcTime.ToString (TimeFormat); }
			set { _utcTime = DateTime.ParseExact (value, TimeFormat, null).ToUniversalTime(); }
		}

		public String Title
		{
			get { return _title; }
			set { _title = value; }
		}

		public String Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// This typed overload adds time, title and message to the base comparison; it does not
		/// replace Equals(object).
		/// </summary>
		public bool Equals (NotificationEntity s)
		{
			return 
				base.Equals (s) &&
					s.UTCTime == UTCTime &&
					CompareUtils.IsEqual (s.Title, Title) &&
					CompareUtils.IsEqual (s.Message, Message);
		}

		public override string ToString ()
		{
			return String.Format ("[NotificationEntity: Id={0}, UTCTime={1}, Title={2}, Message={3}]", Id, UTCTime.ToString (TimeFormat), Title, Message);
		}

		#endregion

		#region Private members

		DateTime _utcTime;
		String _title;
		String _message;

		#endregion
	}
}
