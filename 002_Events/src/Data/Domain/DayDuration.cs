/*
 * Holds a start DateTime and an end DateTime as plain read-write properties, with no checks
 * between them.
 */
using System;

namespace Events.Data.Domain
{
	public class DayDuration
	{
		private DateTime _start;
		private DateTime _end;

		public DayDuration()
		{
		}

		public DateTime StartTime
		{
			get
			{
				return _start;
			}
			set
			{
				_start = value;
			}
		}

		public DateTime EndTime
		{
			get
			{
				return _end;
			}
			set
			{
				_end = value;
			}
		}
	}
}
