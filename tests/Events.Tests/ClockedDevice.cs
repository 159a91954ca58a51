/*
 * Runs a second AndroidHost as a separate dotnet process with its own temporary data folder, a
 * --clock option and, when a time zone is given, a TZ variable. It uses a copy of the hosts table
 * pointed at the shared test data server. Commands go to the process's standard input, and each
 * reply is read from standard output up to the "> " prompt. The constructor reads the first screen
 * before returning, and Dispose sends quit.
 */
using System;
using System.IO;
using System.Linq;

namespace Events.Tests
{
    /// <summary>
    /// A second device as the host starts it with its clock option (and a time zone when given), on the test run's data server.
    /// </summary>
    internal sealed class ClockedDevice : IDisposable
    {
        private readonly System.Diagnostics.Process _process;

        public ClockedDevice(string clock, string timeZone = null)
        {
            // Device.Start has to run first because the hosts rewrite below needs
            // Device.Server.Port.
            Device.Start();
            DataDirectory = Path.Combine(Path.GetTempPath(), "events-tests-clock-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDirectory);
            var hosts = Path.Combine(DataDirectory, "hosts.txt");
            File.WriteAllLines(hosts, File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "hosts.txt"))
                .Select(l => l.Replace("127.0.0.1:5088", "127.0.0.1:" + Device.Server.Port)));
            var start = new System.Diagnostics.ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var arg in new[] { Path.Combine(System.AppContext.BaseDirectory, "AndroidHost.dll"), "--data", Path.Combine(DataDirectory, "device"), "--hosts", hosts, "--clock", clock })
                start.ArgumentList.Add(arg);
            if (timeZone != null)
                start.Environment["TZ"] = timeZone;
            _process = System.Diagnostics.Process.Start(start);
            // Standard error is read and thrown away so the child process is not held up writing
            // to a full error pipe.
            _process.ErrorDataReceived += (sender, e) => { };
            _process.BeginErrorReadLine();
            Screen = ReadScreen();
        }

        public string DataDirectory { get; private set; }

        public string Screen { get; private set; }

        public string Run(string command)
        {
            _process.StandardInput.WriteLine(command);
            return ReadScreen();
        }

        private string ReadScreen()
        {
            var text = new System.Text.StringBuilder();
            // Reads one character at a time until the text ends with the "> " prompt. At end of
            // stream (Read gives -1) it returns whatever was read, so an exited host gives a
            // partial screen instead of blocking.
            while (!text.ToString().EndsWith("> "))
            {
                var c = _process.StandardOutput.Read();
                if (c < 0)
                    break;
                text.Append((char)c);
            }
            return text.ToString();
        }

        public string Table(string name)
        {
            var path = Path.Combine(DataDirectory, "device", "mobileservices", name + ".json");
            // A table that has not been written yet gives an empty string, so Ratings then counts
            // 0.
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        public int Ratings(float rating)
        {
            // Splitting on '}' gives roughly one piece per row. The rating is formatted with one
            // decimal, so Ratings(4) counts the pieces that contain "\"Rating\": 4.0,".
            return Table("SessionRating").Split('}').Count(row => row.Contains("\"Rating\": " + rating.ToString("0.0") + ","));
        }

        public void Dispose()
        {
            _process.StandardInput.WriteLine("quit");
            // Waits at most 30 seconds for the process to exit after quit.
            _process.WaitForExit(30000);
        }
    }
}
