// Stand-in of MvvmCross's MvxSimpleIoCContainer: singletons, lazy singletons and per-resolve types with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Core;

namespace Cirrious.CrossCore.IoC
{
    public class MvxSimpleIoCContainer : MvxSingleton<IMvxIoCProvider>, IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        private readonly object _lock = new object();

        public static IMvxIoCProvider Initialize(MvxIocOptions options = null)
        {
            if (Instance != null)
                return Instance;
            return new MvxSimpleIoCContainer(options);
        }

        protected MvxSimpleIoCContainer(MvxIocOptions options)
        {
        }

        public bool CanResolve(Type type)
        {
            lock (_lock)
                return _resolvers.ContainsKey(type);
        }

        public object Resolve(Type type)
        {
            object resolved;
            if (!TryResolve(type, out resolved))
                throw new MvxIoCResolveException("Failed to resolve type " + type.FullName);
            return resolved;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Func<object> resolver;
            lock (_lock)
                _resolvers.TryGetValue(type, out resolver);
            resolved = resolver == null ? null : resolver();
            return resolver != null;
        }

        public void RegisterSingleton(Type serviceType, object service)
        {
            Register(serviceType, () => service);
        }

        public void RegisterSingleton(Type serviceType, Func<object> serviceConstructor)
        {
            var lazy = new Lazy<object>(serviceConstructor, true);
            Register(serviceType, () => lazy.Value);
        }

        public void RegisterType(Type serviceType, Type implementationType)
        {
            Register(serviceType, () => IocConstruct(implementationType));
        }

        private void Register(Type serviceType, Func<object> resolver)
        {
            lock (_lock)
                _resolvers[serviceType] = resolver;
        }

        /// <summary>
        /// Uses the public constructor with the most parameters that can all be resolved (or have defaults).
        /// </summary>
        public object IocConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public)
                .OrderByDescending(c => c.GetParameters().Length);
            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => p.HasDefaultValue || CanResolve(p.ParameterType)))
                    continue;
                var arguments = parameters
                    .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                    .ToArray();
                return constructor.Invoke(arguments);
            }
            throw new MvxIoCResolveException("Failed to construct " + type.FullName + ": no constructor with resolvable parameters");
        }
    }
}
