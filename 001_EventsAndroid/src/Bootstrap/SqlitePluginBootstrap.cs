/*
 * Registers the community Sqlite plugin loader for MvvmCross through a bootstrap action.
 */
using Cirrious.CrossCore.Plugins;

namespace Events.Android.Bootstrap
{
    public class SqlitePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Community.Plugins.Sqlite.PluginLoader>
    {
    }
}
