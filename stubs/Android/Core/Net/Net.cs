// Stand-in of Android.Net: Uri as a plain string and ConnectivityManager answering from HostDevice.NetworkConnected.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _value;

        private Uri(string value) { _value = value; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }
        /// <summary>
        /// Keeps the path unencoded here; Android's Uri.fromFile percent-encodes characters such as
        /// spaces in the string form.
        /// </summary>
        public static Uri FromFile(Java.IO.File file) { return new Uri("file://" + file.AbsolutePath); }
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) { return new Uri(baseUri._value.TrimEnd('/') + "/" + pathSegment); }

        public override string ToString() { return _value; }
        public override bool Equals(object obj) { var other = obj as Uri; return other != null && other._value == _value; }
        public override int GetHashCode() { return _value.GetHashCode(); }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        public NetworkInfo ActiveNetworkInfo { get { return HostDevice.NetworkConnected ? new NetworkInfo() : null; } }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }

        public bool IsConnected { get { return HostDevice.NetworkConnected; } }
    }
}
