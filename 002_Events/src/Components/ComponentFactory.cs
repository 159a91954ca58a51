/*
 * Builds components by tag. CreateComponent scans the types of the assembly that called it and
 * looks for one that implements IComponent and carries exactly one ComponentAttribute whose Name
 * equals the tag. It creates that type with its parameterless constructor and passes
 * ComponentRegisterAttribute to InvokeMethodsWithAttribute on it.
 */
using System.Collections;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using Events.Utils;
using Events.Services;

namespace Events.Components
{
    public class ComponentFactory
    {
        public ComponentFactory()
        {
        }

        public IComponent CreateComponent(string tag)
        {
            return CreateComponent(tag, null);
        }

        public IComponent CreateComponent(string tag, IDictionary param)
        {
            var assembly = Assembly.GetCallingAssembly();

            var types = assembly.GetTypes().Where(t => {
                    var component = t.GetCustomAttributes(typeof(ComponentAttribute), false);

                    return t.GetInterfaces().Contains(typeof(IComponent)) && 
                           component.Length == 1 &&
                           (component[0] as ComponentAttribute).Name.Equals(tag);

                });

            // Both no match and several types sharing the tag give null, so each tag must belong
            // to one type.
            if (types.Count() == 1)
            {
                IComponent comp = Activator.CreateInstance(types.First()) as IComponent;
                comp.InvokeMethodsWithAttribute(typeof(ComponentRegisterAttribute));
                return comp;
            }

            return null;
        }
    }
}
