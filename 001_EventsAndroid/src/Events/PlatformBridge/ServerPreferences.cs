/*
 * Chooses the storage server address from the app settings' server mode and reports this build as
 * a client environment.
 */
using System;
using Cirrious.CrossCore;
using Events.AppSettings;

namespace Events.PlatformBridge
{
    internal sealed class ServerPreferences : IServerPreferences
    {
        private const String TestServerPath = "https://staging.storage.example";
        private const String ProdServerPath = "https://production.storage.example";

        public ServerPreferences()
        { }

        String IServerPreferences.ServerUrl
        {
            // The mode is resolved from IAppSettings on every read, so a mode change takes effect
            // on the next access.
            get { return ServerPathFormMode(Mvx.Resolve<IAppSettings>().ServerMode); }
        }

        private String ServerPathFormMode(ServerMode mode)
        {
            switch(mode)
            {
                case ServerMode.Production:
                    return ProdServerPath;
                case ServerMode.Staging:
                    return TestServerPath;
                // Any mode other than Production or Staging throws ArgumentException naming the
                // mode.
                default:
                    throw new ArgumentException("Unknown mode: " + mode);
            }
        }

        EnvironmentType IServerPreferences.Environment
        {
            get { return EnvironmentType.Client; }
        }
    }
}
