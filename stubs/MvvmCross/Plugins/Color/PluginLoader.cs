// Stand-in of MvvmCross's Color plugin loader: the app calls none of this plugin's services, so loading registers nothing.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Color
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
        }
    }
}
