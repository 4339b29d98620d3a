// Stand-in: the Google Play services members the app calls: Android.Gms.Maps (a map fragment whose map
// keeps its markers and camera; nothing is drawn), Android.Gms.Maps.Model, and Android.Gms.Ads (banners
// that stay empty: no ad is served here).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Stubs;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>A map: the markers on it, the camera, and marker clicks. Only instance members and one nested type.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        private readonly List<Marker> _markers = new List<Marker>();

        internal GoogleMap()
        {
            CameraPosition = new CameraPosition(new LatLng(0, 0), 2);
        }

        public CameraPosition CameraPosition { get; private set; }

        /// <summary>The markers on the map, oldest first.</summary>
        public IList<Marker> Markers
        {
            get { return _markers.AsReadOnly(); }
        }

        public event EventHandler<MarkerClickEventArgs> MarkerClick;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            _markers.Add(marker);
            return marker;
        }

        public void MoveCamera(CameraUpdate update)
        {
            CameraPosition = update.ApplyTo(CameraPosition);
        }

        public void AnimateCamera(CameraUpdate update)
        {
            // The camera jumps at once here, with no animation over time as in Play services.
            MoveCamera(update);
        }

        /// <summary>A tap on the marker: raises MarkerClick; unless handled, the camera centres on it and its info window opens.</summary>
        public bool PerformMarkerClick(Marker marker)
        {
            var args = new MarkerClickEventArgs(marker);
            var click = MarkerClick;
            if (click != null)
            {
                click(this, args);
            }

            if (!args.Handled)
            {
                CameraPosition = new CameraPosition(marker.Position, CameraPosition.Zoom);
                marker.ShowInfoWindow();
            }

            return true;
        }

        internal void Remove(Marker marker)
        {
            _markers.Remove(marker);
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public bool Handled { get; set; }

            public Marker Marker { get; private set; }
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        private readonly LatLng _target;
        private readonly float? _zoom;

        internal CameraUpdate(LatLng target, float? zoom)
        {
            _target = target;
            _zoom = zoom;
        }

        internal CameraPosition ApplyTo(CameraPosition current)
        {
            return new CameraPosition(new LatLng(_target.Latitude, _target.Longitude), _zoom ?? current.Zoom);
        }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(latLng, zoom);
        }

        /// <summary>Centres on the bounds; the zoom stays as it was.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            // The padding is ignored and the zoom is kept, while Play services changes the zoom so
            // the bounds fit inside the padding.
            return new CameraUpdate(bounds.Center, null);
        }
    }

    /// <summary>The view a map fragment shows.</summary>
    public class MapView : FrameLayout
    {
        public MapView(Context context, GoogleMap map) : base(context)
        {
            Map = map;
        }

        internal GoogleMap Map { get; private set; }

        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            var map = Map;
            Device.Post(() => callback.OnMapReady(map));
        }
    }

    public class SupportMapFragment : AndroidX.Fragment.App.Fragment
    {
        private readonly GoogleMap _map = new GoogleMap();

        public static SupportMapFragment NewInstance()
        {
            return new SupportMapFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new MapView(inflater.Context, _map);
        }

        /// <summary>The map comes to the callback on the UI queue.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            Device.Post(() => callback.OnMapReady(_map));
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            // Values are stored as given, unlike Play services, which clamps latitude to -90..90
            // and wraps longitude into -180..180, so a latitude of 100 reads back as 100 here.
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString()
        {
            // Whole numbers print without a decimal point here, so 0 gives 0, while on Android
            // Java prints 0.0.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "lat/lng: ({0},{1})", Latitude, Longitude);
        }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; private set; }

        public LatLng Northeast { get; private set; }

        public LatLng Center
        {
            // Longitudes are simply averaged, even for bounds across the 180th meridian: 170 and
            // -170 give 0 here, while Play services centres across the meridian and gives 180.
            get { return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2); }
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; private set; }

        public float Zoom { get; private set; }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; private set; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId)
        {
            return new BitmapDescriptor(resourceId);
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }

        public string Title { get; private set; }

        public string Snippet { get; private set; }

        public BitmapDescriptor Icon { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetSnippet(string snippet)
        {
            Snippet = snippet;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        private readonly Android.Gms.Maps.GoogleMap _map;
        private LatLng _position;

        internal Marker(Android.Gms.Maps.GoogleMap map, MarkerOptions options)
        {
            _map = map;
            // The options object may be reused for the next marker, so its values are copied.
            _position = options.Position == null ? new LatLng(0, 0) : new LatLng(options.Position.Latitude, options.Position.Longitude);
            Title = options.Title;
            Snippet = options.Snippet;
            Icon = options.Icon;
        }

        public LatLng Position
        {
            get { return new LatLng(_position.Latitude, _position.Longitude); }
            set { _position = new LatLng(value.Latitude, value.Longitude); }
        }

        public string Title { get; private set; }

        public string Snippet { get; private set; }

        public BitmapDescriptor Icon { get; private set; }

        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow()
        {
            foreach (var other in _map.Markers)
            {
                other.IsInfoWindowShown = false;
            }

            IsInfoWindowShown = true;
        }

        public void Remove()
        {
            _map.Remove(this);
        }
    }
}

namespace Android.Gms.Ads
{
    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public int GetHeightInPixels(Context context)
        {
            // The context is ignored and Device.Density is used, while on Android the density
            // comes from the context's display.
            return (int)(Height * Device.Density);
        }
    }

    public class AdRequest : Java.Lang.Object
    {
        private AdRequest()
        {
        }

        public class Builder : Java.Lang.Object
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    /// <summary>A banner view; no ad is ever served, so it stays empty.</summary>
    public class AdView : ViewGroup
    {
        public AdView(Context context) : base(context)
        {
        }

        public string AdUnitId { get; set; }

        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
        }
    }
}
