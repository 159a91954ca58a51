// Stand-in of MvvmCross's WebBrowser plugin: IMvxWebBrowserTask hands the URL to the platform's ShowWebPageAction.
using System;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins;

namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }

    public class MvxWebBrowserTask : IMvxWebBrowserTask
    {
        /// <summary>
        /// Set by the platform to open a URL; without it the URL goes nowhere.
        /// </summary>
        public static Action<string> ShowWebPageAction;

        public void ShowWebPage(string url)
        {
            var action = ShowWebPageAction;
            if (action != null)
                action(url);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginRegistration.RegisterOnce<IMvxWebBrowserTask>(() => new MvxWebBrowserTask());
        }
    }
}
