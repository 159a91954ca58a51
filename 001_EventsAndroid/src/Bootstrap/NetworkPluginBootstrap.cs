/*
 * Registers the MvvmCross Network plugin loader through an empty bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class NetworkPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Network.PluginLoader>
    {
    }
}
