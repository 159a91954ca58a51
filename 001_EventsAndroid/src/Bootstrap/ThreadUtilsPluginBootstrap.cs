/*
 * Registers the MvvmCross ThreadUtils plugin loader through an empty bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class ThreadUtilsPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.ThreadUtils.PluginLoader>
    {
    }
}
