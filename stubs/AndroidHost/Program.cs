// The host example: starts the app as the device does, then reads commands from stdin and prints the screen.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace AndroidHost
{
    /// <summary>
    /// Reads flag and value pairs into the host options, then starts the device host, prints its
    /// screen, and sends each stdin line to it as a command until one sets quit. With --clock, and
    /// no FAKETIME already set, it instead runs itself again under libfaketime at that local time
    /// and returns that child's exit code. Because the child process already has FAKETIME set, it
    /// does not launch itself again.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new HostOptions();
            string clock = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": options.DataDirectory = args[i + 1]; break;
                    case "--hosts": options.HostsFile = args[i + 1]; break;
                    case "--owner": options.OwnerName = args[i + 1]; break;
                    case "--play-services": options.PlayServicesMissing = args[i + 1] == "missing"; break;
                    case "--clock": clock = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("options: --data DIR, --hosts FILE, --owner NAME, --play-services missing, --clock \"yyyy-MM-dd HH:mm\"");
                        return 2;
                }
            }
            if (clock != null && Environment.GetEnvironmentVariable("FAKETIME") == null)
                return RunWithClock(DateTime.Parse(clock, CultureInfo.InvariantCulture), args);
            DeviceHost.Start(options);
            Console.Write(DeviceHost.Screen());
            bool quit;
            do
            {
                Console.Write("> ");
                Console.Write(DeviceHost.Run(Console.ReadLine(), out quit));
            }
            while (!quit);
            return 0;
        }

        /// <summary>
        /// The device's clock: the same host again in a process whose system clock (DateTime.UtcNow as well as Now)
        /// libfaketime starts at that local time and lets run on; timers keep the real monotonic clock.
        /// </summary>
        private static int RunWithClock(DateTime clock, string[] args)
        {
            var library = "/usr/lib/" + (RuntimeInformation.OSArchitecture == Architecture.Arm64 ? "aarch64" : "x86_64") + "-linux-gnu/faketime/libfaketime.so.1";
            if (!File.Exists(library))
            {
                Console.Error.WriteLine("--clock needs Debian's libfaketime: " + library + " is missing");
                return 2;
            }
            var start = new ProcessStartInfo(Environment.ProcessPath);
            if (Path.GetFileNameWithoutExtension(Environment.ProcessPath) == "dotnet")
                start.ArgumentList.Add(typeof(Program).Assembly.Location);
            foreach (var arg in args)
                start.ArgumentList.Add(arg);
            start.Environment["LD_PRELOAD"] = library;
            start.Environment["FAKETIME"] = "@" + clock.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            start.Environment["FAKETIME_DONT_FAKE_MONOTONIC"] = "1";
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
