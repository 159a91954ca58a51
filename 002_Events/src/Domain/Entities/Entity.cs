/*
 * Base for stored entities, whose identity is the integer Id used as the SQLite primary key. Two
 * entities of any subtype with the same Id compare equal in Entity.Equals and hash alike.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;

namespace Events.Domain.Entities
{
	public class Entity : IEntity
	{
		public Entity ()
		{
		}

		[PrimaryKey]
		[JsonProperty("id")]
		public virtual int Id {get;set;}

		public override bool Equals (object obj)
		{
			if (!(obj is Entity))
				return false;

			var val = obj as Entity;

			return val.Id == this.Id;
		}

		public bool Equals (Entity other)
		{
			if (other == null)
				return false;

			return other.Id == this.Id;
		}

		public override int GetHashCode ()
		{
			return Id;
		}
	}
}
