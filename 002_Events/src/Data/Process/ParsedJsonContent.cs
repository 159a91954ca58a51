/*
 * A dictionary from string keys to lists of entities, with no members of its own.
 */
using Events.Domain.Entities;
using System.Collections.Generic;

namespace Events.Data.Process
{
	public class ParsedJsonContent : Dictionary<string, List<Entity>>
	{
		public ParsedJsonContent()
		{
		}
	}
}
