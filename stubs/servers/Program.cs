// Command line of the data server stand-in: dotnet run --project stubs/servers -- [--port N] [--data DIR], serving until killed.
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
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "--data")
                    dataDir = args[++i];
            }

            var server = new DataServer();
            server.Start(port, dataDir);
            Console.WriteLine("Serving " + server.DataDir + " on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
