/*
 * Holds the timing, display and linking data shared by event entities, and stores every time field
 * in UTC. The four stored time setters relabel an Unspecified value as UTC and convert any other
 * kind with ToUniversalTime. The Local properties read through the resolved ITimeZoneProvider but
 * write through the system clock's ToUniversalTime. JSON startTime and endTime text is parsed into
 * the Local setters, and the optional real times fall back to the scheduled ones when null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Localization;
using Events.Services.TimeCurvature;
using Events.Data;
using Events.Data.Domain;
using Newtonsoft.Json;
using Events.PlatformBridge;

namespace Events.Domain.Entities
{
	public class BaseEventEntity : Entity
	{
		public BaseEventEntity () { }

		[JsonProperty("style")]
		public EventStyle Style { get; set; }

		private DateTime _startUniversalTime;
		public DateTime StartTime 
		{ 
			get
			{
				return _startUniversalTime;
			}

			set
			{
				// An Unspecified value is taken as UTC unchanged: 10:00 Unspecified is stored as
				// 10:00 Utc, while a Local value is shifted by the device offset.
				if (value.Kind.Equals(DateTimeKind.Unspecified))
				{
					_startUniversalTime = value;
					_startUniversalTime = DateTime.SpecifyKind (_startUniversalTime, DateTimeKind.Utc);
				}
				else
					_startUniversalTime = value.ToUniversalTime();
			}
		}

		private DateTime _endUniversalTime;
		public DateTime EndTime 
		{
			get
			{
				return _endUniversalTime;
			}

			set
			{
				if (value.Kind.Equals(DateTimeKind.Unspecified))
				{
					_endUniversalTime = value;
					_endUniversalTime = DateTime.SpecifyKind (_endUniversalTime, DateTimeKind.Utc);
				}
				else
					_endUniversalTime = value.ToUniversalTime();
			}
		}

		[Ignore]
		public DateTime StartTimeLocal
		{ 
			get
			{
				// Stored values normally already have Utc kind, so ToUniversalTime leaves them as
				// they are before the provider converts them to its zone.
				return Mvx.Resolve<ITimeZoneProvider> ().ConvertTimeFromUtc (_startUniversalTime.ToUniversalTime ());
			}

			set
			{
				// Unlike StartTime, an Unspecified value here is read as device-local time and
				// shifted, not taken as UTC.
				_startUniversalTime = value.ToUniversalTime();
			}
		}

		[Ignore]
		public DateTime EndTimeLocal
		{
			get
			{
				return Mvx.Resolve<ITimeZoneProvider> ().ConvertTimeFromUtc (_endUniversalTime.ToUniversalTime ());
			}

			set
			{
				_endUniversalTime = value.ToUniversalTime();
			}
		}

		[JsonProperty("title")]
		public string Title { get ; set ;}

		private string _imagePath;
		[JsonProperty("ImagePath")]
		public string ImagePath 
		{
			get
			{
				// Filler and common events return FillerIconPath instead of their own stored path.
				return Style == EventStyle.FillerEvent 
					|| Style == EventStyle.CommonEvent ? FillerIconPath : _imagePath;
			}
			set
			{
				_imagePath = value;
			}
		}

		[JsonProperty("IconPath")]
		public string FillerIconPath {get; set;}

		[Ignore]
		public string Image
		{
			get
			{
				// Keeps the file name only: 'img/s/a.png' gives 'a.png', and a null path gives
				// null.
				return ImagePath != null ? ImagePath.Split ('/').Last () : null;
			}
		}

		private List<LocationEntity> _locationList;
		[Ignore]
		public List<LocationEntity> LocationList 
		{
			get
			{
				// Never returns null, but the empty list returned when unset is not stored, so
				// items are kept only by assigning a list.
				return _locationList != null ? _locationList : new List<LocationEntity> ();
			}
			set
			{
				_locationList = value;
			}
		}

		[Ignore]
		[JsonProperty("locationsIds")]
		public List<int> LocationIds {get;set;}

		private List<SpeakerShortEntity> _speakerList;
		[Ignore]
		public List<SpeakerShortEntity> SpeakersList
		{
			get
			{
				return _speakerList ?? new List<SpeakerShortEntity>();
			}
			set
			{
				_speakerList = value;
			}
		}

		[Ignore]
		[JsonProperty("speakersIds")]
		public List<int> SpeakersId {get;set;}

		[JsonProperty("startTime")]
		[Ignore]
		public string StartTimeString 
 		{ 
			get
			{
				return StartTimeLocal.ToString();
			}
			set
			{
				// Null leaves the time untouched; otherwise DateTime.Parse uses the current
				// culture and the result goes through StartTimeLocal.
				if (value != null)
					StartTimeLocal = DateTime.Parse(value);
			}
		}

		[JsonProperty("endTime")]
		[Ignore]
		public string EndTimeString 
 		{ 
			get
			{
				return EndTimeLocal.ToString();
			}
			set
			{
				if(value != null)
					EndTimeLocal = DateTime.Parse(value);
			}
		}

		private string _color;
		[JsonProperty("color")]
		public string Color
		{
			get
			{
				// A non-null FallbackColor from a derived type wins; the base returns null, so
				// _color is used.
				if (FallbackColor () == null)
					return _color;
				else
					return FallbackColor ();
			}
			set
			{
				_color = value;
			}
		}

		protected virtual string FallbackColor()
		{
			return null;
		}

		private DateTime? _realStartUniversalTime;
		[JsonProperty("DisplayStartTime")]
		public DateTime? RealStartTime
		{ 
			get
			{
				return _realStartUniversalTime;
			}

			set
			{
				// Null clears the override; other values follow the same Unspecified and
				// other-kind rule as StartTime.
				if (!value.HasValue)
					_realStartUniversalTime = value;
				else
				if (value.Value.Kind.Equals(DateTimeKind.Unspecified))
				{
					_realStartUniversalTime = value;
					_realStartUniversalTime = DateTime.SpecifyKind (_realStartUniversalTime.Value, DateTimeKind.Utc);
				}
				else
					_realStartUniversalTime = value.Value.ToUniversalTime ();
			}
		}

		private DateTime? _realEndUniversalTime;
		[JsonProperty("DisplayEndTime")]
		public DateTime? RealEndTime
		{
			get
			{
				return _realEndUniversalTime;
			}

			set
			{
				if (!value.HasValue)
					_realEndUniversalTime = value;
				else
				if (value.Value.Kind.Equals(DateTimeKind.Unspecified))
				{
					_realEndUniversalTime = value;
					_realEndUniversalTime = DateTime.SpecifyKind (_realEndUniversalTime.Value, DateTimeKind.Utc);
				}
				else
					_realEndUniversalTime = value.Value.ToUniversalTime ();
			}
		}

		[Ignore]
		public DateTime RealStartTimeLocal 
		{ 
			get
			{
				// With no real start set, the scheduled start is shown instead.
				var realStartTime = _realStartUniversalTime ?? _startUniversalTime;

				return Mvx.Resolve<ITimeZoneProvider> ().ConvertTimeFromUtc (realStartTime.ToUniversalTime ());
			}
			set
			{
				_realStartUniversalTime = value.ToUniversalTime();
			}
		}

		[Ignore]
		public DateTime RealEndTimeLocal
		{
			get
			{
				var realEndTime = _realEndUniversalTime ?? _endUniversalTime;

				return Mvx.Resolve<ITimeZoneProvider> ().ConvertTimeFromUtc (realEndTime.ToUniversalTime ());
			}
			set
			{
				_realEndUniversalTime = value.ToUniversalTime();
			}
		}
	}
}
