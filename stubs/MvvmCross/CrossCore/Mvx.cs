// Stand-in of MvvmCross's Mvx static: hands every IoC call on to the current IMvxIoCProvider.
using System;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        private static IMvxIoCProvider Provider
        {
            get
            {
                var provider = MvxSingleton<IMvxIoCProvider>.Instance;
                if (provider == null)
                    throw new InvalidOperationException("IoC container not initialized");
                return provider;
            }
        }

        public static bool CanResolve<TService>() where TService : class
        {
            return Provider.CanResolve(typeof(TService));
        }

        public static TService Resolve<TService>() where TService : class
        {
            return (TService)Provider.Resolve(typeof(TService));
        }

        public static bool TryResolve<TService>(out TService service) where TService : class
        {
            object result;
            var found = Provider.TryResolve(typeof(TService), out result);
            service = (TService)result;
            return found;
        }

        public static TService GetSingleton<TService>() where TService : class
        {
            // This stub resolves any registration, so a RegisterType entry gives a new object on
            // each call; MvvmCross's GetSingleton accepts only singleton registrations and throws
            // otherwise.
            return Resolve<TService>();
        }

        public static void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
        {
            Provider.RegisterSingleton(typeof(TInterface), service);
        }

        public static void RegisterSingleton<TInterface>(Func<TInterface> serviceConstructor) where TInterface : class
        {
            Provider.RegisterSingleton(typeof(TInterface), () => serviceConstructor());
        }

        public static void RegisterSingleton(Type serviceType, object service)
        {
            Provider.RegisterSingleton(serviceType, service);
        }

        public static void RegisterSingleton(Type serviceType, Func<object> serviceConstructor)
        {
            Provider.RegisterSingleton(serviceType, serviceConstructor);
        }

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Provider.RegisterType(typeof(TInterface), typeof(TType));
        }

        public static void RegisterType(Type serviceType, Type implementationType)
        {
            Provider.RegisterType(serviceType, implementationType);
        }

        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Provider.RegisterSingleton(typeof(TInterface), Provider.IocConstruct(typeof(TType)));
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var provider = Provider;
            provider.RegisterSingleton(typeof(TInterface), () => provider.IocConstruct(typeof(TType)));
        }

        public static object IocConstruct(Type type)
        {
            return Provider.IocConstruct(type);
        }
    }
}
