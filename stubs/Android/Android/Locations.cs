// Stand-in: Android.Locations of Mono.Android: the device's one location provider, whose fixes come from
// the host (Android.Stubs.Device.SetLocation) and reach each registered listener on the UI queue.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Stubs;

namespace Android.Locations
{
    public enum Accuracy
    {
        Fine = 1,
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; private set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);

        void OnProviderDisabled(string provider);

        void OnProviderEnabled(string provider);

        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        private static readonly object InstanceLock = new object();
        private static LocationManager _instance;
        private readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        private LocationManager()
        {
            Device.LocationChanged += (latitude, longitude) =>
            {
                ILocationListener[] listeners;
                lock (_listeners)
                {
                    listeners = _listeners.ToArray();
                }

                foreach (var listener in listeners)
                {
                    Deliver(listener, latitude, longitude);
                }
            };
        }

        internal static LocationManager Instance
        {
            get
            {
                lock (InstanceLock)
                {
                    return _instance ?? (_instance = new LocationManager());
                }
            }
        }

        public IList<string> GetProviders(Criteria criteria, bool enabledOnly)
        {
            // The criteria and enabledOnly are ignored here, and the gps provider always comes
            // back, while Android filters its providers by them.
            return new List<string> { GpsProvider };
        }

        /// <summary>The listener gets each new fix; when the device already has one it comes at once (on the UI queue).</summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            // minTime and minDistance are ignored here, so every fix reaches the listener, while
            // Android holds back updates that come sooner or nearer than these.
            lock (_listeners)
            {
                if (!_listeners.Contains(listener))
                {
                    _listeners.Add(listener);
                }
            }

            double latitude, longitude;
            if (Device.TryGetLocation(out latitude, out longitude))
            {
                Deliver(listener, latitude, longitude);
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_listeners)
            {
                _listeners.Remove(listener);
            }
        }

        private void Deliver(ILocationListener listener, double latitude, double longitude)
        {
            Device.Post(() =>
            {
                bool registered;
                lock (_listeners)
                {
                    registered = _listeners.Contains(listener);
                }

                if (registered)
                {
                    listener.OnLocationChanged(new Location(GpsProvider) { Latitude = latitude, Longitude = longitude });
                }
            });
        }
    }
}
