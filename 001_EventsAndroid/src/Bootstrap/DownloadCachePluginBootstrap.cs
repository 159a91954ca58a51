/*
 * Registers the MvvmCross DownloadCache plugin loader through an empty bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>
    {
    }
}
