// Stand-in of Google Maps for Android: a MapView whose GoogleMap keeps its markers, camera and map type.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    /// <summary>
    /// Nothing in this view's lifecycle methods has any effect here, while the Android MapView
    /// needs each of them forwarded from its host to run the map.
    /// </summary>
    public class MapView : Android.Widget.FrameLayout
    {
        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MapView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public GoogleMap Map { get; } = new GoogleMap();

        public void OnCreate(Bundle savedInstanceState) { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeHybrid = 4;

        private readonly List<Marker> _markers = new List<Marker>();

        public int MapType { get; set; } = 1;
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2f);
        public IList<Marker> Markers { get { return _markers.AsReadOnly(); } }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options.Position, options.Title);
            _markers.Add(marker);
            return marker;
        }

        public void MoveCamera(CameraUpdate update) { CameraPosition = update.Position; }
        public void Clear() { _markers.Clear(); }
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(CameraPosition position) { Position = position; }
        internal CameraPosition Position { get; private set; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) { return new CameraUpdate(cameraPosition); }
    }

    public static class MapsInitializer
    {
        /// <summary>
        /// This always returns 0, the success code, without initializing anything, whereas the
        /// library call can return an error status.
        /// </summary>
        public static int Initialize(Context context) { return 0; }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public override string ToString() { return "lat/lng: (" + Latitude + "," + Longitude + ")"; }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public sealed class Builder : Java.Lang.Object
        {
            private LatLng _target = new LatLng(0, 0);
            private float _zoom;

            public Builder Target(LatLng location) { _target = location; return this; }
            public Builder Zoom(float zoom) { _zoom = zoom; return this; }
            public CameraPosition Build() { return new CameraPosition(_target, _zoom); }
        }

        public CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }

        public LatLng Target { get; private set; }
        public float Zoom { get; private set; }

        public static Builder InvokeBuilder() { return new Builder(); }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }

        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(LatLng position, string title) { Position = position; Title = title; }

        public LatLng Position { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// This does nothing, so the marker stays in the map's Markers list, while the library's
        /// Remove takes the marker off its map.
        /// </summary>
        public void Remove() { }
    }
}
