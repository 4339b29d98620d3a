/*
 * Shows one location on a map and keeps a platform location listener registered while the screen
 * is in the foreground. OnCreate puts a new map fragment in the map container and asks for the map
 * asynchronously. OnMapReady then stores the map, and AddMapMarkers draws the marker for the
 * location the view model returns, centres on it and opens its info window.
 * InitializeLocationManager picks an enabled fine-accuracy provider and registers this activity as
 * its listener; OnResume registers again, while OnPause and OnDestroy remove it. When any
 * permission is missing a request is made, and a grant of the first one reruns
 * InitializeLocationManager.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Gms.Maps;
using Lorvonia.Core.ViewModels;
using Android.Gms.Maps.Model;
using Android.Locations;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Runtime;
using static Android.Gms.Maps.GoogleMap;
using System.Linq;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Location details", Icon = "@drawable/icon_parking", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LocationDetailsView : _LorvoniaBaseMvxActivity, IOnMapReadyCallback, ILocationListener
    {
        /// <summary>
        /// Null until OnMapReady runs; OnLocationChanged checks it before acting.
        /// </summary>
        GoogleMap _googleMap;
        /// <summary>
        /// The manager and the chosen provider name. An empty provider means none was found, and it
        /// blocks every update registration.
        /// </summary>
        LocationManager _locationManager;
        string _locationProvider;
        /// <summary>
        /// Markers currently on the map, kept so AddMapMarkers can remove them before drawing
        /// again. It stays null until the first call.
        /// </summary>
        List<Marker> _locationMarkers;
        /// <summary>
        /// Set once the map fragment has been added for this instance.
        /// </summary>
        bool supportMapFragmentCreated;

        private const int RequestLocationId = 0;

        readonly string[] PermissionsGroupLocation =
       {
            Android.Manifest.Permission.AccessCoarseLocation,
            Android.Manifest.Permission.AccessFineLocation,
            Android.Manifest.Permission.Internet,
            Android.Manifest.Permission.WriteExternalStorage,
            Android.Manifest.Permission.ReadExternalStorage,
            Android.Manifest.Permission.AccessNetworkState,
            Android.Manifest.Permission.AccessWifiState
        };


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LocationDetails);

            SupportMapFragment mapFragment = null;

            // On a new activity instance the flag starts false, so a fresh fragment replaces
            // whatever is in the map container. The flag then stops a second add within the same
            // instance.
            if (!supportMapFragmentCreated)
            {
                mapFragment = SupportMapFragment.NewInstance();
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.map, mapFragment).Commit();
                supportMapFragmentCreated = true;
            }
            // mapFragment is non-null only when it was just created above, so GetMapAsync runs
            // only alongside that add. The result arrives in OnMapReady.
            if (_googleMap == null && mapFragment != null)
            {
                mapFragment.GetMapAsync(this);
            }

            // Location is being used 
            InitializeLocationManager();

            // Set banner
            SetBanner(this, "ca-app-pub-0000000000000000/0000000000", Resource.Id.LocationDetailsBannerLayout);
        }


        /// <summary>
        /// Needs _googleMap to be set, which is why it is called from OnMapReady. The first call
        /// creates the marker list and subscribes the click handler. Later calls remove the old
        /// markers first, so the handler is attached once and only one marker stays on the map.
        /// </summary>
        private void AddMapMarkers()
        {
            // Add map markers
            if (_locationMarkers != null)
            {
                foreach (var marker in _locationMarkers)
                    marker.Remove();
                _locationMarkers.Clear();
            }
            else
            {
                _locationMarkers = new List<Marker>();
                _googleMap.MarkerClick += MapOnMarkerClick;
            }

            var markerOptions = new MarkerOptions();

            var viewModel = (LocationDetailsViewModel)ViewModel;
            // The view model supplies the location. Its LocationDetails must carry a name, a
            // reference and address coordinates, all of which are read below.
            var LocationDetail = viewModel.GetRequestedParkingSession();

            // Title and snippet are the two lines the info window shows.
            markerOptions.SetTitle(LocationDetail.LocationDetails.Name);
            markerOptions.SetSnippet(LocationDetail.LocationDetails.Reference);
            markerOptions.SetPosition(new LatLng(LocationDetail.LocationDetails.Address.Latitude, LocationDetail.LocationDetails.Address.Longitude));
            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker));
            var newMarker = _googleMap.AddMarker(markerOptions);
            _locationMarkers.Add(newMarker);

            LatLng cordinates = new LatLng(LocationDetail.LocationDetails.Address.Latitude, LocationDetail.LocationDetails.Address.Longitude);
            // Zoom level 15 is close enough to show the streets around the location.
            CameraUpdate center = CameraUpdateFactory.NewLatLngZoom(cordinates, 15);

            // MoveCamera jumps to the position without animation.
            _googleMap.MoveCamera(center);

            // Opened right away so the details show without a tap.
            newMarker.ShowInfoWindow();
        }

        void MapOnMarkerClick(object sender, MarkerClickEventArgs markerClickEventArgs)
        {
            // Marking the event handled stops the map's default marker-click handling, which would
            // also move the camera. The info window is opened directly instead.
            markerClickEventArgs.Handled = true;
            var marker = markerClickEventArgs.Marker;

            marker.ShowInfoWindow();
        }


        /// <summary>
        /// Called by LocationManager for each update from the registered provider.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            // could get called after Destroy() called
            if (_googleMap != null)
            {
                // DoLocationChanged has an empty body, so updates cause no visible change.
                DoLocationChanged(location);
            }
        }

        public void DoLocationChanged(Location location)
        {
        }

        /// <summary>
        /// ILocationListener requires these callbacks; provider and status changes take no action
        /// here.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registers again after a pause, only when a provider was found. Updates come at most
            // every 5000 ms and only after 500 m of movement.
            if (_locationManager != null && !string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager.RequestLocationUpdates(_locationProvider, 5000, 500, this);
            }

        }

        protected override void OnPause()
        {
            base.OnPause();
            if (_locationManager != null)
            {
                // Stops updates while the screen is not in front; OnResume brings them back.
                _locationManager.RemoveUpdates(this);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_locationManager != null)
            {
                // Removes the listener once more when the activity is torn down.
                _locationManager.RemoveUpdates(this);
            }
        }

        /// <summary>
        /// Called once the fragment's map is ready; it is the only place that sets _googleMap.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            AddMapMarkers();
        }

        /// <summary>
        /// The provider is kept once one is found; until then each call looks again. Later calls
        /// only register for updates again.
        /// </summary>
        void InitializeLocationManager()
        {
            if (string.IsNullOrEmpty(_locationProvider))
            {
                // LocationService is the Context constant naming the system location service.
                _locationManager = (LocationManager)GetSystemService(LocationService);
                if (_locationManager != null)
                {
                    var locationCriteria = new Criteria();
                    // Fine accuracy limits the choice to providers able to give precise fixes.
                    locationCriteria.Accuracy = Accuracy.Fine;


                    // Passing true limits the result to providers that are currently enabled, so a
                    // provider switched off in settings is not picked.
                    IList<string> acceptableLocationProviders = _locationManager.GetProviders(locationCriteria, true);

                    if (acceptableLocationProviders.Any())
                    {
                        // The first match is kept for the rest of the activity's life.
                        _locationProvider = acceptableLocationProviders.First();
                    }
                    else
                    {
                        // The empty string keeps updates from being requested until a later call
                        // finds a provider.
                        _locationProvider = string.Empty;
                    }
                }
            }

            // Runs on every call, including the first one that found the provider. It asks for at
            // least 5000 ms and 500 m between updates.
            if (_locationManager != null && !string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager.RequestLocationUpdates(_locationProvider, 5000, 500, this);
            }
        }


        public void TryToGetPermissions()
        {
            // Runtime permission requests exist from API 23; on older versions nothing is asked.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                GetPermissions();
                return;
            }
        }

        void GetPermissions()
        {
            // A request is made if any one of the seven permissions is not granted.
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.Internet) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessNetworkState) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessWifiState) != (int)Android.Content.PM.Permission.Granted)
            {
                // Only the Internet permission's rationale flag decides whether the explanatory
                // dialog comes first.
                if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Internet))
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Permissions needed");
                    alert.SetMessage("The application need specific permissions on your phone to continue.");
                    // Allow leads to the same request and the same callback code as the direct
                    // path.
                    alert.SetPositiveButton("Allow", (senderAlert, args) =>
                    {
                        //Request Permission
                        RequestPermissions(PermissionsGroupLocation, RequestLocationId);
                    });

                    alert.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {
                        Toast.MakeText(ApplicationContext, "Permissions denied.", ToastLength.Short).Show();
                    });


                    Dialog dialog = alert.Create();
                    dialog.Show();


                    // Returning here holds back the direct request until the user answers the
                    // dialog.
                    return;
                }

                //Finally request permissions with the list of permissions and Id
                RequestPermissions(PermissionsGroupLocation, RequestLocationId);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestLocationId:
                    {
                        // Index 0 matches the first entry of PermissionsGroupLocation, coarse
                        // location. An empty result counts as denied.
                        if (grantResults.Length > 0 && grantResults[0] == (int)Android.Content.PM.Permission.Granted)
                        {
                            //Permission granted
                            Toast.MakeText(this, "Permissions granted.", ToastLength.Short).Show();

                            // Reruns the provider search, which can now find a provider if the
                            // earlier search came up empty.
                            InitializeLocationManager();
                        }
                        else
                        {
                            //Permission Denied :(
                            Toast.MakeText(this, "Permissions denied, the application will continue but may be limited in some functions.", ToastLength.Short).Show();
                        }
                    }
                    break;

            }
        }
    }
}
