using System;

namespace Events.Components
{
    /**
     * Attaches method that should be called by <b>ComponentManager<b> when all components are created
     * and all services/DAL are initialized.
     */
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    internal sealed class OnApplicationStartedAttribute : Attribute
    {
        /// <summary>
        /// Methods are found and invoked by reflection through InvokeMethodsWithAttribute. Marking
        /// an override does not inherit the attribute.
        /// </summary>
        public OnApplicationStartedAttribute()
        {
        }
    }
}
