/*
 * Registers the MvvmCross Color plugin loader through an empty bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class ColorPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Color.PluginLoader>
    {
    }
}
