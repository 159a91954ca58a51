/*
 * Marker attribute for methods, allowed once per method and inherited by overrides.
 */
using System;

namespace Events.Components
{
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    internal sealed class ComponentRegisterAttribute : Attribute
    {
        public ComponentRegisterAttribute()
        {
        }
    }
}
