// The host example: starts the app as the device does, then reads commands from stdin and prints the screen.
using System;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new HostOptions();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": options.DataDirectory = args[i + 1]; break;
                    case "--hosts": options.HostsFile = args[i + 1]; break;
                    case "--owner": options.OwnerName = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("options: --data DIR, --hosts FILE, --owner NAME");
                        return 2;
                }
            }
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
    }
}
