/*
 * Short track record in the tracks table with a name, description, colour, visibility flag,
 * location ids, and a start and end time. The times are kept once as UTC and exposed twice:
 * StartTime and EndTime for storage, and StartTimeLocal and EndTimeLocal converted through the
 * ITimeZoneProvider resolved from Mvx. Location ids come from JSON, while LocationList is an
 * in-memory list marked Ignore. TrackEntity extends this class.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using System.Collections.Generic;
using Newtonsoft.Json;
using Events.Data;
using Events.Utils;
using System;
using Cirrious.CrossCore;
using Events.PlatformBridge;

namespace Events.Domain.Entities
{
	[Table("tracks")]
	public class TrackShortEntity : Entities.Entity
	{
        TrackVisibilityFlag? visibilityFlag;
        private String _name;
        String _description;
        String _color;

        public TrackShortEntity()
	    {
	    }

        /// <summary>
        /// The flag is nullable and goes to and from JSON as the enum member's name instead of its
        /// number.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TrackVisibilityFlag? VisibilityFlag
        {
            get { return this.visibilityFlag; }
            set { this.visibilityFlag = value; }
        }

        public String Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public String Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        [JsonProperty("color")]
        public String Color { get { return this._color; } set { this._color = value; } }

        public override string ToString()
        {
            return String.Format("track: title={0}", Name);
        }

        /// <summary>
        /// It is marked obsolete only as a warning, so existing uses still compile. The value is
        /// not stored and starts at zero.
        /// </summary>
        [Obsolete("fallback for iOS version", false)]
        [Ignore]
		public int EventsCount {
			get { return _eventsCount; }
			set	{ _eventsCount = value;	}
		}

        List<LocationEntity> _locationList;
        [Ignore]
        public List<LocationEntity> LocationList
        {
            get { return this._locationList; }
            set { this._locationList = value; }
        }

        List<int> locationIds;

        /// <summary>
        /// The JSON key is "locationsIds", and the list is not stored in SQLite.
        /// </summary>
        [JsonProperty("locationsIds")]
        [Ignore]
        public List<int> LocationIds
        {
            get { return this.locationIds; }
            set { this.locationIds = value; }
        }

        /// <summary>
        /// On top of the base rule, only name and colour are compared; description, times and
        /// locations are not.
        /// </summary>
        public bool Equals (TrackShortEntity s)
        {
            return
                base.Equals (s) &&
                CompareUtils.IsEqual(s.Name, Name) &&
                CompareUtils.IsEqual(s.Color, Color);
        }

        public DateTime StartTime {
            get { return _startUniversalTime; }
            set { 
                // An unspecified kind, as the column reads back from the database, is already UTC.
                if (value.Kind.Equals (DateTimeKind.Unspecified)) {
                    _startUniversalTime = DateTime.SpecifyKind (value, DateTimeKind.Utc);
                } else {
                    // Local values are shifted by the device zone, while Utc values keep their
                    // ticks.
                    _startUniversalTime = value.ToUniversalTime ();
                }
            }
        }

        public DateTime EndTime {
            get { return _endUniversalTime; }
            set { 
                // This follows the same rule as StartTime.
                if (value.Kind.Equals (DateTimeKind.Unspecified)) {
                    _endUniversalTime = DateTime.SpecifyKind (value, DateTimeKind.Utc);
                } else {
                    _endUniversalTime = value.ToUniversalTime ();
                }
            }
        }

        [Ignore]
        public DateTime StartTimeLocal {
            get
            {
                DateTime utc = this._startUniversalTime.ToUniversalTime();
                // An ITimeZoneProvider must be registered with Mvx before the first read.
                return Mvx.Resolve<ITimeZoneProvider>().ConvertTimeFromUtc(utc);
            }
            set
            {
                // ToUniversalTime treats Unspecified and Local values as device-local, so 10:00 in
                // a UTC+3 device zone is stored as 07:00 UTC.
                _startUniversalTime = value.ToUniversalTime();
            }
        }

        [Ignore]
        public DateTime EndTimeLocal {
            get
            {
                return Mvx.Resolve<ITimeZoneProvider>().ConvertTimeFromUtc(this._endUniversalTime.ToUniversalTime());
            }
            set
            {
                _endUniversalTime = value.ToUniversalTime();
            }
        }

		#region Private members

		DateTime _startUniversalTime;
		DateTime _endUniversalTime;

		#endregion

    	#region Private members

		int _eventsCount = 0;

		#endregion
	}
}
