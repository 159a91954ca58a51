/*
 * Holds a start and end time and compares intervals with each other and with single instants. The
 * point test is half-open: it includes Beginning but not End.
 */
using System;

namespace Events.Services.TimeCurvature
{
    public class DateTimeInterval
    {
        public DateTimeInterval(DateTime beginning, DateTime end)
        {
            Beginning = beginning;
            End = end;
        }

        public DateTime Beginning { get ; set ; }
		public DateTime End { get ; set ; }

		/// <summary>
		/// Gives the smallest interval covering both, even when they don't overlap; for example,
		/// 9–10 and 11–12 give 9–12.
		/// </summary>
		public DateTimeInterval Union(DateTimeInterval other)
		{
			var dtBeginning = (Beginning < other.Beginning) ? Beginning : other.Beginning;
			var dtEnd = (End > other.End) ? End : other.End;
			return new DateTimeInterval (dtBeginning, dtEnd);
		}

		/// <summary>
		/// A time equal to End is outside, so back-to-back intervals never both contain it.
		/// </summary>
		public bool Contains(DateTime time)
		{
			return time >= Beginning && time < End;
		}

		/// <summary>
		/// Unlike the point test, End may equal this End, so an interval contains itself.
		/// </summary>
		public bool Contains(DateTimeInterval interval)
		{
			return interval.Beginning >= Beginning && interval.End <= End;
		}

		public override string ToString ()
		{
			return string.Format ("[DateTimeInterval: Beginning={0} , End={1}]", 
				Beginning.ToString("dd.MM HH:mm zzz"), End.ToString ("dd.MM HH:mm zzz"));
		}

		public override int GetHashCode()
		{
			int hash = 42;
			hash += 17 * Beginning.GetHashCode();
			hash += 17 * End.GetHashCode();
			return hash;
		}

		/// <summary>
		/// True when the interval starts after time; an interval starting exactly at time is not
		/// greater.
		/// </summary>
		public static bool operator >(DateTimeInterval interval, DateTime time)
		{
			return interval.End >= time && interval.Beginning > time;
		}

		/// <summary>
		/// True when the interval ended before time; an End equal to time is not less.
		/// </summary>
		public static bool operator <(DateTimeInterval interval, DateTime time)
		{
			return interval.End < time && interval.Beginning < time;
		}
    }
}
