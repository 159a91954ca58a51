// Stand-in of java.net: URL and HttpURLConnection making a GET over HttpClient (the body read as it comes), with host names mapped through the device's hosts table.
using System.IO;
using System.Net.Http;

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        private readonly string _spec;

        public URL(string spec) { _spec = spec; }

        public URLConnection OpenConnection() { return new HttpURLConnection(this); }
        public override string ToString() { return _spec; }
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        protected URLConnection(URL url) { Url = url; }

        public URL Url { get; private set; }
        public abstract void Connect();
        public abstract int ContentLength { get; }
        public abstract Stream InputStream { get; }
    }

    public class HttpURLConnection : URLConnection
    {
        public const int HttpOk = 200;
        public const int HttpUnauthorized = 401;

        private static readonly HttpClient Client = new HttpClient(Android.HostDevice.CreateHttpHandler());
        private HttpResponseMessage _response;

        public HttpURLConnection(URL url) : base(url) { }

        public override void Connect()
        {
            if (_response != null)
                return;
            try
            {
                _response = Client.Send(new HttpRequestMessage(HttpMethod.Get, Url.ToString()), HttpCompletionOption.ResponseHeadersRead);
            }
            catch (HttpRequestException e)
            {
                throw new Java.IO.IOException(e.Message);
            }
        }

        public int ResponseCode { get { Connect(); return (int)_response.StatusCode; } }
        public override int ContentLength { get { Connect(); return (int)(_response.Content.Headers.ContentLength ?? -1); } }

        public override Stream InputStream
        {
            get
            {
                Connect();
                // Any status outside 200–299 throws FileNotFoundException in this stub; java.net
                // throws it only for 404 and 410, and a plain IOException for other error codes.
                if (!_response.IsSuccessStatusCode)
                    throw new Java.IO.FileNotFoundException(Url.ToString());
                return _response.Content.ReadAsStream();
            }
        }

        public Stream ErrorStream
        {
            get
            {
                // Reading this connects first, whereas java.net returns null when the connection
                // has not been made.
                Connect();
                return _response.IsSuccessStatusCode ? null : _response.Content.ReadAsStream();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _response != null)
                _response.Dispose();
        }
    }
}
