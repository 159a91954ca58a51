/*
 * Full session record mapped to the Sessions table and bound to the 'sessions' data name, adding a
 * description to the short form. Equality adds a description check through IsEqual on top of the
 * base checks. The hash folds Description into the base hash, using 42 when it is null.
 */
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.Data;
using Events.Utils;

namespace Events.Domain.Entities
{
	[DataBinding("sessions", DataProcessorType.Entity)]
	[TableAttribute ("Sessions")]
	public class EventEntity : EventShortEntity
	{
		public EventEntity ()
		{
		}

		private string _description;
		public string Description 
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		public override bool Equals (object obj)
		{
			if (obj is EventEntity)
			{
				if (!base.Equals (obj))
					return false;
				
				var val = obj as EventEntity;

				var descriptionEquality = val.Description.IsEqual (this.Description);

				return descriptionEquality;
			}
			else 
				return false; 
		}

		public bool Equals (EventEntity s)
		{
			return base.Equals (s) && s.Description.IsEqual (this.Description);
		}

		public override int GetHashCode ()
		{
			int hashCode = base.GetHashCode ();

			// Example: Id 5 with a null Description gives 5 * 13 + 42 = 107.
			hashCode = hashCode * 13 + (Description != null ? Description.GetHashCode () : 42);

			return hashCode;
		}
	}
}
