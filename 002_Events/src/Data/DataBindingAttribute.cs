/*
 * Attaches a data name and a processor role to a class or interface. DataProcessor reads these to
 * group types by name, and DataBindingModulesPool reads them to find a module for a type.
 */
using System;

namespace Events.Data
{
    /// <summary>
    /// AllowMultiple is false, so a type has at most one binding, and readers that take the first
    /// attribute get that binding.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Interface,
        Inherited = true,
        AllowMultiple = false)]
    internal sealed class DataBindingAttribute : Attribute
    {
        private readonly string dataName;
        private readonly DataProcessorType type;

        public DataBindingAttribute(string dataName, DataProcessorType type)
        {
            this.dataName = dataName;
            this.type = type;
        }

        public DataProcessorType ProcessorType { get { return type; } }
        public string DataName { get { return dataName; } }
    }
}
