/*
 * Empty subclass whose base bootstrap action loads the MvvmCross WebBrowser plugin through its
 * PluginLoader type.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.WebBrowser;

namespace Events.Android.Bootstrap 
{
    public class WebBrowserPluginBootstrap
            : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader>
    {
    }
}
