// Stand-in: the Xamarin.Essentials device calls the app makes (its NuGet build throws on this platform):
// location from the host (Android.Stubs.Device.SetLocation), geocoding from the small table of places in
// Android.Stubs.Device.Places, and the display size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Stubs;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }
    }

    /// <summary>
    /// Only Low is defined here; Xamarin.Essentials also has Default, Lowest, Medium, High and
    /// Best.
    /// </summary>
    public enum GeolocationAccuracy
    {
        Low = 2,
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>The device's current fix, or null when it has none.</summary>
        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(Current());
        }

        /// <summary>The current fix; without one it waits for the host's next fix, up to the request's timeout (then null).</summary>
        public static async Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            // This stub never checks permissions or whether location is switched on, so it never
            // throws PermissionException or FeatureNotEnabledException, unlike Xamarin.Essentials,
            // which throws these when location permission is denied or location is turned off.
            var location = Current();
            if (location != null)
            {
                return location;
            }

            var fix = new TaskCompletionSource<Location>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action<double, double> changed = (latitude, longitude) => fix.TrySetResult(new Location(latitude, longitude));
            Device.LocationChanged += changed;
            try
            {
                location = Current();
                if (location != null)
                {
                    return location;
                }

                var timeout = request == null || request.Timeout <= TimeSpan.Zero ? TimeSpan.FromSeconds(10) : request.Timeout;
                var done = await Task.WhenAny(fix.Task, Task.Delay(timeout)).ConfigureAwait(false);
                return done == fix.Task ? fix.Task.Result : null;
            }
            finally
            {
                Device.LocationChanged -= changed;
            }
        }

        private static Location Current()
        {
            double latitude, longitude;
            return Device.TryGetLocation(out latitude, out longitude) ? new Location(latitude, longitude) : null;
        }
    }

    public static class Geocoding
    {
        /// <summary>The places of that name in the device's table: one or none.</summary>
        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            KeyValuePair<double, double> place;
            IEnumerable<Location> found = address != null && Device.Places.TryGetValue(address.Trim(), out place)
                ? new[] { new Location(place.Key, place.Value) }
                : Enumerable.Empty<Location>();
            return Task.FromResult(found);
        }
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; private set; }

        public double Height { get; private set; }

        public double Density { get; private set; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get { return new DisplayInfo(Device.DisplayWidth, Device.DisplayHeight, Device.Density); }
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
        public FeatureNotEnabledException(string message) : base(message)
        {
        }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message) : base(message)
        {
        }
    }
}
