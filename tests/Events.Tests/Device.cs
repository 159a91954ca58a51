using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Events.Servers;
using Xunit;

namespace Events.Tests
{
    /// <summary>
    /// One device for the whole run, as the host starts it: a fresh data folder, the data server on a free port
    /// and a hosts table pointing the app's server names at it. Job tests go on from whatever screen is on top.
    /// </summary>
    static class Device
    {
        private static readonly object Sync = new object();
        private static bool _started;

        public static DataServer Server { get; private set; }
        public static string DataDirectory { get; private set; }

        /// <summary>
        /// The screen the host printed right after the start.
        /// </summary>
        public static string StartScreen { get; private set; }

        public static string Start()
        {
            lock (Sync)
            {
                if (!_started)
                {
                    var root = Path.Combine(Path.GetTempPath(), "events-tests-" + Guid.NewGuid().ToString("N"));
                    var serverData = Path.Combine(root, "server");
                    foreach (var file in Directory.GetFiles(DataServer.DefaultDataDir, "*", SearchOption.AllDirectories))
                    {
                        var copy = Path.Combine(serverData, Path.GetRelativePath(DataServer.DefaultDataDir, file));
                        Directory.CreateDirectory(Path.GetDirectoryName(copy));
                        File.Copy(file, copy);
                    }
                    Server = new DataServer();
                    Server.Start(0, serverData);
                    DataDirectory = Path.Combine(root, "device");
                    var hosts = Path.Combine(root, "hosts.txt");
                    File.WriteAllLines(hosts, File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "hosts.txt"))
                        .Select(l => l.Replace("127.0.0.1:5088", "127.0.0.1:" + Server.Port)));
                    DeviceHost.Start(new HostOptions { DataDirectory = DataDirectory, HostsFile = hosts, OwnerName = "Test Owner" });
                    StartScreen = DeviceHost.Screen();
                    _started = true;
                }
                return DeviceHost.Screen();
            }
        }

        /// <summary>
        /// Opens the side menu with the device's menu key and taps the item with that title (the Nth of that title).
        /// </summary>
        public static string OpenMenuItem(string title, int nth = 1)
        {
            Start();
            var screen = DeviceHost.Screen();
            if (!screen.Contains("menu_listView"))
                screen = Run("menu");
            var rows = screen.Split('\n').Where(l => l.Trim().StartsWith("menu_title: ")).Select(l => l.Trim()).ToList();
            var row = Enumerable.Range(0, rows.Count).Where(i => rows[i] == "menu_title: " + title).Skip(nth - 1).DefaultIfEmpty(-1).First();
            return Run("tap menu_title " + (row + 1));
        }

        public static string Run(string command)
        {
            bool quit;
            return DeviceHost.Run(command, out quit);
        }
    }
}
