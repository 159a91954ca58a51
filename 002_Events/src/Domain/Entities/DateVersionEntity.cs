/*
 * Row type for the DateVersion table, holding one timestamp; DateVersionAccessor keeps at most one
 * such row.
 */
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain.Entities
{
    [Table("DateVersion")]
    public class DateVersionEntity : Entity
    {

        public DateVersionEntity()
        {
        }

		public DateTime DateVersion
		{
			get;
			set;
		}
    }
}
