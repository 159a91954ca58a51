/*
 * Location record under the "locations" entity binding, holding a name and a position, with a
 * typed equality check that adds both fields to the base comparison.
 */
using System;
using Events.Data;
using Events.Utils;

namespace Events.Domain.Entities
{
	[DataBinding("locations", DataProcessorType.Entity)]
	public class LocationEntity : Entity
	{
		public LocationEntity ()
		{
		}

		public String Name 
		{
			get { return this._name; }
			set { this._name = value; } 
		}

		public int Position 
		{
			get { return this._position; }
			set { this._position = value; } 
		}

		/// <summary>
		/// This is an overload, not an override, so code that calls Equals(object) does not reach
		/// it.
		/// </summary>
		public bool Equals (LocationEntity s)
		{
			return 
				base.Equals (s) &&
					CompareUtils.IsEqual (s.Name, Name) &&
					s.Position == Position;
		}

		private String _name;
		private int _position;
	}
}
