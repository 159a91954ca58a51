// Command line of the data server stand-in: dotnet run --project stubs/servers -- [--port N] [--data DIR] [--rate BYTES_PER_SECOND], serving until killed.
using System;
using System.Threading;

namespace Events.Servers
{
    public static class Program
    {
        public const int DefaultPort = 5088;

        public static void Main(string[] args)
        {
            int port = DefaultPort;
            string dataDir = DataServer.DefaultDataDir;
            int rate = 0;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "--data")
                    dataDir = args[++i];
                else if (args[i] == "--rate")
                    rate = int.Parse(args[++i]);
            }

            var server = new DataServer { BytesPerSecond = rate };
            server.Start(port, dataDir);
            Console.WriteLine("Serving " + server.DataDir + " on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
