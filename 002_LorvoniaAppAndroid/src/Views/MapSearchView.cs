/*
 * Lets the user pick a place on a map, either by geocoding typed text or by jumping to the last
 * known device position, and writes the pick into MapSearchViewModel. OnCreate inserts a map
 * fragment, hooks the two buttons and starts a background lookup that stores the last known
 * position in _userLocation. Search hides the keyboard, geocodes on a background task and goes
 * back to the UI thread to place the marker and move the camera. PlotOnMap keeps a single marker
 * and is the one place that sets the view model's description and coordinates.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.App;
using AndroidX.Fragment.App;
using Android.Gms.Maps;
using Android.OS;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Gms.Maps.Model;
using Xamarin.Essentials;
using Lorvonia.Core.ViewModels;
using Cirrious.MvvmCross.Droid.Views;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Location details", Icon = "@drawable/icon_marker"
        , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MapSearchView :_LorvoniaBaseMvxActivity, IOnMapReadyCallback
    {
        private GoogleMap _googleMap;
        /// <summary>
        /// Starts at (0, 0), which the find-me button treats as no known location;
        /// InitializeLocationManager fills it in.
        /// </summary>
        private SimpleLocation _userLocation=new SimpleLocation(0, 0);

        private bool supportMapFragmentCreated = false;
        /// <summary>
        /// The single marker now shown; PlotOnMap removes it before adding the next.
        /// </summary>
        private Marker marker;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MapSearch);

            SupportMapFragment mapFragment = null;

            if (!supportMapFragmentCreated)
            {
                mapFragment = SupportMapFragment.NewInstance();
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.map, mapFragment).Commit();
                supportMapFragmentCreated = true;
            }

            var button = FindViewById<Button>(Resource.Id.btnFindMe);
            button.Click += BtnFindMe_Click;
            var btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            if (_googleMap == null && mapFragment != null)
            {
                mapFragment.GetMapAsync(this);
            }
            // The lookup runs off the UI thread so OnCreate does not wait; find-me has no effect
            // until a fix is stored.
            var t = Task.Factory.StartNew(() => InitializeLocationManager());
        }

        /// <summary>
        /// Clears focus and hides the soft keyboard, then starts geocoding on a background task so
        /// the click returns at once.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            EditText txtPlace = FindViewById<EditText>(Resource.Id.txtPlace);
            txtPlace.ClearFocus();
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(txtPlace.WindowToken, HideSoftInputFlags.None);

            var t = Task.Factory.StartNew(() => BtnSearch_ClickAsync(sender, e));
        }

        /// <summary>
        /// Geocodes the typed text and uses only the first result. The marker and camera change are
        /// run on the UI thread. Any exception is caught and leaves the map unchanged, and with no
        /// map nothing is tried.
        /// </summary>
        private async Task BtnSearch_ClickAsync(object sender, EventArgs e)
        {
            if (_googleMap != null)
            {
                try
                {
                    EditText txtPlace = FindViewById<EditText>(Resource.Id.txtPlace);

                    // API: Geocoding.GetLocationsAsync
                    var locations = await Xamarin.Essentials.Geocoding.GetLocationsAsync(txtPlace.Text);

                    // A null or empty result list gives null here, so nothing is plotted.
                    var location = locations?.FirstOrDefault();

                    if (location != null)
                    {
                        LatLng ll = new LatLng(location.Latitude, location.Longitude);
                        var camera = CameraUpdateFactory.NewLatLngZoom(ll, 15);


                        ((IMvxAndroidView)this).ToActivity().RunOnUiThread(() =>
                        {
                            PlotOnMap(txtPlace.Text, "", location.Latitude, location.Longitude);
                            _googleMap.MoveCamera(camera);
                        });
                        System.Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    }
                }
                catch (FeatureNotSupportedException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same keyboard handling as search. With a known location it plots that point at zoom 15,
        /// and writes "Your location" into an empty text box to use as the title.
        /// </summary>
        private void BtnFindMe_Click(object sender, EventArgs e)
        {
            EditText txtPlace = FindViewById<EditText>(Resource.Id.txtPlace);
            txtPlace.ClearFocus();
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(txtPlace.WindowToken, HideSoftInputFlags.None);

            if (_googleMap != null && _userLocation.Latitude!=0)
            {
                LatLng ll = new LatLng(_userLocation.Latitude, _userLocation.Longitude);
                var camera = CameraUpdateFactory.NewLatLngZoom(ll, 15);
                if (txtPlace.Text.Length == 0)
                {
                    txtPlace.Text = "Your location";
                }
                PlotOnMap(txtPlace.Text, "", _userLocation.Latitude, _userLocation.Longitude);
                _googleMap.MoveCamera(camera);
            }         
        }

        /// <summary>
        /// Replaces any existing marker with one at the given point and copies the title and
        /// coordinates into the view model.
        /// </summary>
        private void PlotOnMap(string title, string subtitle, double latitude, double longitude)
        {
            if (marker != null)
            {
                marker.Remove();
                marker = null;
            }
            MarkerOptions opt = new MarkerOptions();
            opt.SetPosition(new LatLng(latitude, longitude));
            opt.SetTitle(title);
            marker = _googleMap.AddMarker(opt);

            MapSearchViewModel vm = (MapSearchViewModel)ViewModel;
            vm.Description = title;
            vm.Longitude = longitude;
            vm.Latitude = latitude;
        }

        void AddMapMarkers()
        {
        }

        /// <summary>
        /// Marks the click as handled and opens the tapped marker's info window.
        /// </summary>
        private void MapOnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            markerClickEventArgs.Handled = true;
            var marker = markerClickEventArgs.Marker;
            marker.ShowInfoWindow();
        }

        /// <summary>
        /// Location reaches DoLocationChanged only once the map exists.
        /// </summary>
        public void OnLocationChanged(Xamarin.Essentials.Location location)
        {
            if (_googleMap != null)
            {
                DoLocationChanged(location);
            }
        }

        public void DoLocationChanged(Xamarin.Essentials.Location location)
        {
        }

        /// <summary>
        /// Stores the map for the button handlers, which check it for null before use.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            AddMapMarkers();
        }

        /// <summary>
        /// Reads the cached last known position, which may be null, into _userLocation. Every
        /// exception is caught, so any failure leaves the (0, 0) default.
        /// </summary>
        private async Task InitializeLocationManager()
        {
            Xamarin.Essentials.Location location=null;

            try
            {
                location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();

                if (location != null)
                {
                    System.Console.WriteLine($"LAST KNOWN Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    _userLocation.Latitude = location.Latitude;
                    _userLocation.Longitude = location.Longitude;
                }
            }
            catch (FeatureNotSupportedException)
            {
            }
            catch (FeatureNotEnabledException)
            {
            }
            catch (PermissionException)
            {
            }
            catch (Exception)
            {
            }
        }
    }
}
