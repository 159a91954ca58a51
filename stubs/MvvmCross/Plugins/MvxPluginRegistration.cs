// Stand-in helper for MvvmCross plugin loaders: registers a plugin's service once per IoC container.
using System;
using Cirrious.CrossCore;

namespace Cirrious.MvvmCross.Plugins
{
    public static class MvxPluginRegistration
    {
        public static void RegisterOnce<TService>(Func<TService> create) where TService : class
        {
            if (!Mvx.CanResolve<TService>())
                Mvx.RegisterSingleton<TService>(create());
        }
    }
}
