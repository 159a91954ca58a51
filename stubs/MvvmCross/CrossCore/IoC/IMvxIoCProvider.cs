// Stand-in of MvvmCross's IoC provider contract and options.
using System;

namespace Cirrious.CrossCore.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve(Type type);
        object Resolve(Type type);
        bool TryResolve(Type type, out object resolved);
        void RegisterSingleton(Type serviceType, object service);
        void RegisterSingleton(Type serviceType, Func<object> serviceConstructor);
        void RegisterType(Type serviceType, Type implementationType);
        object IocConstruct(Type type);
    }

    public class MvxIocOptions
    {
    }

    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }
    }
}
