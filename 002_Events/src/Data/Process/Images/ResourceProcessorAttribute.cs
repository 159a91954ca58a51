/*
 * Names a resource processor class. A class may carry several names, and ResourceProcessor finds
 * types by any of them.
 */
using System;

namespace Events.Data.Process.Images
{
    [AttributeUsage(AttributeTargets.Class,
                    Inherited = false,
                    AllowMultiple = true)]
    public sealed class ResourceProcessorAttribute : Attribute
    {
        private readonly string _name;

        public ResourceProcessorAttribute (string name)
        {
            // Null, empty and whitespace-only names are rejected when the attribute is built; a
            // null name appears as the text null.
            if (string.IsNullOrWhiteSpace (name))
            {
                throw new ArgumentException (string.Format ("[ResourceProcessorAttribute name=`{0}']", name ?? "null"));
            }
            this._name = name;
        }

        public string Name { get { return _name; } }
    }
}
