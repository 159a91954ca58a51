// Stand-in of the conference data server and the Twitter API host: a small HTTP/1.1 server on 127.0.0.1 answering for any Host from a data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Events.Servers
{
    public class DataServer
    {
        private const string SearchPath = "1.1/search/tweets.json";
        private const string TimelinePath = "1.1/statuses/user_timeline.json";
        private const string TweetsFile = "tweets.json";

        private static readonly Dictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".json", "application/json; charset=utf-8" },
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".pdf", "application/pdf" },
            { ".html", "text/html; charset=utf-8" },
            { ".txt", "text/plain; charset=utf-8" },
        };

        private TcpListener _listener;

        public static string DefaultDataDir
        {
            get { return Path.Combine(AppContext.BaseDirectory, "data"); }
        }

        public int Port { get; private set; }

        public string DataDir { get; private set; }

        /// <summary>
        /// Bytes of a body sent each second, as a slow network would; 0 sends it at once.
        /// </summary>
        public int BytesPerSecond { get; set; }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        /// <summary>
        /// Port 0 takes any free port; Port then tells which.
        /// </summary>
        public void Start(int port, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            // Plain HTTP on loopback only, while the Twitter API is reached over HTTPS.
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            var listener = _listener;
            Task.Run(() => AcceptLoop(listener));
        }

        public void Stop()
        {
            if (_listener != null)
                _listener.Stop();
            _listener = null;
        }

        private async Task AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    string[] requestLine = ReadLine(stream).Split(' ');
                    // Headers are read and dropped, so no Authorization header is checked, while
                    // the Twitter API rejects requests without a valid token.
                    while (ReadLine(stream).Length > 0)
                    {
                    }
                    bool head = requestLine[0] == "HEAD";
                    if (requestLine.Length < 2 || (requestLine[0] != "GET" && !head))
                        Respond(stream, 405, "Method Not Allowed", "text/plain", Encoding.ASCII.GetBytes("Method Not Allowed"), head);
                    else
                        Answer(stream, requestLine[1], head);
                }
                catch (IOException)
                {
                }
            }
        }

        private void Answer(Stream stream, string target, bool head)
        {
            if (target.StartsWith("http://") || target.StartsWith("https://"))
                target = new Uri(target).PathAndQuery;
            int mark = target.IndexOf('?');
            string[] segments = Uri.UnescapeDataString(mark < 0 ? target : target.Substring(0, mark))
                .Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            var query = ParseQuery(mark < 0 ? string.Empty : target.Substring(mark + 1));
            string path = string.Join("/", segments);
            string tweetsFile = Path.Combine(DataDir, TweetsFile);
            try
            {
                // Search and timeline answers are built from tweets.json by TweetSearch rather
                // than by the Twitter API; without that file, these paths fall through to the data
                // folder and most likely get 404.
                if ((path == SearchPath || path == TimelinePath) && File.Exists(tweetsFile))
                {
                    string json = path == SearchPath ? TweetSearch.Search(tweetsFile, query) : TweetSearch.Timeline(tweetsFile, query);
                    Respond(stream, 200, "OK", ContentTypes[".json"], Encoding.UTF8.GetBytes(json), head);
                    return;
                }
                string file = Path.Combine(new[] { DataDir }.Concat(segments).ToArray());
                if (segments.Length == 0 || segments.Contains("..") || !File.Exists(file))
                {
                    Respond(stream, 404, "Not Found", "text/plain", Encoding.ASCII.GetBytes("Not Found"), head);
                    return;
                }
                string contentType;
                if (!ContentTypes.TryGetValue(Path.GetExtension(file), out contentType))
                    contentType = "application/octet-stream";
                Respond(stream, 200, "OK", contentType, File.ReadAllBytes(file), head);
            }
            catch (Exception e)
            {
                Respond(stream, 500, "Internal Server Error", "text/plain", Encoding.UTF8.GetBytes(e.Message), head);
            }
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                result[Uri.UnescapeDataString(name)] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            if (b < 0 && line.Length == 0)
                throw new IOException("Connection closed");
            return line.ToString();
        }

        private void Respond(Stream stream, int status, string reason, string contentType, byte[] body, bool head)
        {
            string header = "HTTP/1.1 " + status + " " + reason + "\r\n"
                + "Content-Type: " + contentType + "\r\n"
                + "Content-Length: " + body.Length + "\r\n"
                + "Connection: close\r\n\r\n";
            byte[] headerBytes = Encoding.ASCII.GetBytes(header);
            stream.Write(headerBytes, 0, headerBytes.Length);
            int rate = BytesPerSecond;
            int chunk = rate > 0 ? rate / 10 + 1 : body.Length;
            for (int sent = 0; !head && sent < body.Length; sent += chunk)
            {
                stream.Write(body, sent, Math.Min(chunk, body.Length - sent));
                stream.Flush();
                if (rate > 0)
                    System.Threading.Thread.Sleep(100);
            }
            stream.Flush();
        }
    }
}
