/*
 * Time-curvature period made of a start, an end and a float factor. The two times are held as UTC
 * and exposed three ways: Start and End for storage, StartLocal and EndLocal converted through the
 * ITimeZoneProvider resolved from Mvx, and StartTimeString and EndTimeString as the JSON text,
 * which go through the local properties. The class has no DataBinding attribute, so
 * CreateAllTables does not create a table for it.
 */
using Events.Data;
using Events.PlatformBridge;
using Cirrious.CrossCore;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using System;

namespace Events.Domain.Entities
{
	public sealed class TimeCurvatureEntity : Entities.Entity
	{
		#region Constructors

		public TimeCurvatureEntity () : base()
		{
        }

		#endregion

		#region Entity properties

		[JsonIgnore]
        [Ignore]
        public DateTime StartLocal {
            get
            {
                // Every setter leaves the field with Utc kind, and ToUniversalTime keeps such a
                // value unchanged.
                DateTime utc = this._startUniversalTime.ToUniversalTime();
                // An ITimeZoneProvider must be registered with Mvx before any local time is read.
                return Mvx.Resolve<ITimeZoneProvider>().ConvertTimeFromUtc(utc);
            }
            set
            {
                // ToUniversalTime uses the device zone, the zone ITimeZoneProvider converts into.
                _startUniversalTime = value.ToUniversalTime();
            }
        }

        [JsonIgnore]
        [Ignore]
        public DateTime EndLocal {
            get
            {
                return Mvx.Resolve<ITimeZoneProvider>().ConvertTimeFromUtc(this._endUniversalTime.ToUniversalTime());
            }
            set
            {
                _endUniversalTime = value.ToUniversalTime();
            }
        }

		[JsonIgnore]
		public DateTime Start {
			get { return _startUniversalTime; }
			set { 
				// An unspecified kind, as the column reads back from the database, is already UTC.
				if (value.Kind.Equals (DateTimeKind.Unspecified)) {
					_startUniversalTime = DateTime.SpecifyKind (value, DateTimeKind.Utc);
				} else {
					_startUniversalTime = value.ToUniversalTime ();
				}
			}
		}

		[JsonIgnore]
		public DateTime End {
			get { return _endUniversalTime; }
			set { 
				if (value.Kind.Equals (DateTimeKind.Unspecified)) {
					_endUniversalTime = DateTime.SpecifyKind (value, DateTimeKind.Utc);
				} else {
					_endUniversalTime = value.ToUniversalTime ();
				}
			}
		}

		[JsonProperty("factor")]
		public float CurvatureFactor
		{
			get { return _factor; }
			set { _factor = value; }
		}

		[JsonProperty("start")]
        [Ignore]
        public string StartTimeString {
			// The text uses the current culture's default format, and DateTime.Parse reads it back
			// as an Unspecified value. The StartLocal setter then treats that value as
			// device-local time.
			get { return StartLocal.ToString (); }
			set { StartLocal = DateTime.Parse (value); }
		}

		[JsonProperty("end")]
        [Ignore]
        public string EndTimeString {
			get { return EndLocal.ToString (); }
			set { EndLocal = DateTime.Parse (value); }
		}

		#endregion

		#region Private members

		DateTime _startUniversalTime;
		DateTime _endUniversalTime;
		float _factor;

		#endregion
	}
}
