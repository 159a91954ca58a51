using System;
using System.Reflection;

namespace Events.Components
{
    public static class ComponentExtensions
    {
        /// <summary>
        /// Calls, without arguments, every instance method of the component that carries the
        /// attribute; whether an override inherits it follows the attribute's usage.
        /// </summary>
        public static void InvokeMethodsWithAttribute(this IComponent component, Type attributeType)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var method in component.GetType().GetMethods(flags))
            {
                if (method.GetCustomAttributes(attributeType, true).Length > 0)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }
}
