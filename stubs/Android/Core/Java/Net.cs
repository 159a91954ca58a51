// Stand-in of java.net: URL and HttpURLConnection making a GET over HttpClient, with host names mapped through the device's hosts table.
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
        private byte[] _body;

        public HttpURLConnection(URL url) : base(url) { }

        public override void Connect()
        {
            if (_response != null)
                return;
            try
            {
                _response = Client.Send(new HttpRequestMessage(HttpMethod.Get, Url.ToString()));
                _body = _response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            }
            catch (HttpRequestException e)
            {
                throw new Java.IO.IOException(e.Message);
            }
        }

        public int ResponseCode { get { Connect(); return (int)_response.StatusCode; } }
        public override int ContentLength { get { Connect(); return _body.Length; } }

        public override Stream InputStream
        {
            get
            {
                Connect();
                if (!_response.IsSuccessStatusCode)
                    throw new Java.IO.FileNotFoundException(Url.ToString());
                return new MemoryStream(_body, false);
            }
        }

        public Stream ErrorStream
        {
            get
            {
                Connect();
                return _response.IsSuccessStatusCode ? null : new MemoryStream(_body, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _response != null)
                _response.Dispose();
        }
    }
}
