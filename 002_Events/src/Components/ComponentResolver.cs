/*
 * Keeps components in memory under new GUID-string ids. Registering returns the id, and lookup by
 * an unknown id returns null.
 */
using System;
using System.Collections.Generic;

namespace Events.Components
{
	public class ComponentResolver : IComponentResolver
	{
		private IDictionary<string, IComponent> register;

		public ComponentResolver()
		{
			register = new Dictionary<string, IComponent> ();
		}

		public string RegisterComponent(IComponent component)
		{
			// Every call makes a new GUID, so registering the same component twice stores it under
			// two ids.
			string id = Guid.NewGuid ().ToString ();
			register.Add (id, component);
			return id;
		}

		public IComponent ComponentWithId (string id)
		{
			IComponent targetComponent;
			register.TryGetValue (id, out targetComponent);
			return targetComponent;
		}
	}
}
