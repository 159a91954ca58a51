/*
 * Empty subclass through which MvvmCross loads the SQLite plugin's PluginLoader at startup.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Bootstrap
{
    public class SqlitePluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
