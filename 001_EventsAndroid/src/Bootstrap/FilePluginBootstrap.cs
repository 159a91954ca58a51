/*
 * Registers the MvvmCross File plugin loader through an empty bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.File.PluginLoader>
    {
    }
}
