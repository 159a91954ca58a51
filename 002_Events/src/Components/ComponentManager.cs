/*
 * Keeps the list of registered components and runs their application-started hooks. Once
 * OnApplicationStarted has set the flag, each later registration runs its own hooks immediately,
 * so a component registered late still gets them.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Events.Services;
using Events.Utils;

namespace Events.Components
{
    public sealed class ComponentManager
    {
        private const string LTag = "ComponentManager";
        private readonly Logger _logger;
        private List<IComponent> components;

        internal ComponentManager(Logger logger)
        {
            _logger = logger;
            this.components = new List<IComponent>();
        }

        public void RegisterComponent(IComponent component)
        {
            this.components.Add(component);
            if (_appStarted)
            {
                // Hooks are the component's methods marked with OnApplicationStartedAttribute.
                component.InvokeMethodsWithAttribute(typeof(OnApplicationStartedAttribute));
            }
        }

        bool _appStarted = false;

        /// <summary>
        /// Calling this again runs the hooks of every registered component again.
        /// </summary>
        public void OnApplicationStarted()
        {
            _appStarted = true;
            foreach (var component in components)
            {
                component.InvokeMethodsWithAttribute(typeof(OnApplicationStartedAttribute));
            }
        }
    }

}
