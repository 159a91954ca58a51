/*
 * Tags a component class with a name string, at most once per class and not passed on to
 * subclasses.
 */
using System;

namespace Events.Components
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class ComponentAttribute : Attribute
    {
        public ComponentAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
