/*
 * Lets the user pick a parking location from a map or a list backed by
 * FindParkingLocationViewModel. OnCreate adds a map fragment and requests the map asynchronously.
 * If fine location is already granted it starts location updates; if not, it turns the first list
 * entry into an "ALERT" item that asks for permissions when tapped. Each location fix places or
 * moves a user marker, and a large enough move makes the view model load the nearest locations and
 * the markers get rebuilt. Tapping a coded marker or list entry puts its code into the code box
 * and runs GoCommand. Updates are requested on resume and removed on pause and destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Gms.Ads;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Utilities;
using Lorvonia.Core.ViewModels;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Find parking", Icon = "@drawable/icon_parking", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FindParkingLocationView : _LorvoniaBaseMvxActivity, IOnMapReadyCallback, ILocationListener
    {
        /// <summary>
        /// These seven permissions are requested together under RequestLocationId, and
        /// GetPermissions checks the same seven.
        /// </summary>
        private readonly string[] PermissionsGroupLocation = {Manifest.Permission.AccessCoarseLocation,Manifest.Permission.AccessFineLocation,Manifest.Permission.Internet,Manifest.Permission.WriteExternalStorage,Manifest.Permission.ReadExternalStorage,Manifest.Permission.AccessNetworkState,Manifest.Permission.AccessWifiState
        };

        /// <summary>
        /// Null until OnMapReady, and location fixes that arrive before then are dropped.
        /// </summary>
        private GoogleMap _googleMap;
        private LocationManager _locationManager;
        private string _locationProvider;
        /// <summary>
        /// Position used for the last nearest-location search, compared against new fixes in
        /// DoLocationChanged.
        /// </summary>
        private LatLng _lastUserLocationNearestLocationSearch;
        /// <summary>
        /// Created on the first non-zero fix, and only through _googleMap, so whenever it is
        /// non-null the map is too.
        /// </summary>
        private Marker _currentPositionMarker;
        /// <summary>
        /// Null until the first AddMapMarkers call, which is also where the marker click handler is
        /// attached. Since the list is never set back to null, that handler is attached only once.
        /// </summary>
        private List<Marker> _nearestLocationMarkers;
        private bool supportMapFragmentCreated = false;

        /// <summary>
        /// Matched in OnRequestPermissionsResult to recognise this activity's permission request.
        /// </summary>
        const int RequestLocationId = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FindParkingLocation);

            SupportMapFragment mapFragment = null;

            // If this block is skipped, mapFragment stays null and GetMapAsync is not called.
            if (!supportMapFragmentCreated)
            {
                mapFragment = SupportMapFragment.NewInstance();
                SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.findparking_location_map_fragment, mapFragment)
                    .Commit();

                supportMapFragmentCreated = true;
            }

            if (_googleMap == null && mapFragment != null)
            {
                // GetMapAsync later calls OnMapReady; until then _googleMap is null.
                mapFragment.GetMapAsync(this);
            }

            // Without fine location no updates start. The first entry is rewritten to the code
            // "ALERT", which OnNearestLocationsListViewItemClick treats as a request for
            // permissions.
            if (CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
            {
                var ViewModel = (FindParkingLocationViewModel)this.ViewModel;
                if (ViewModel.ParkingLocations != null)
                {
                    ViewModel.ParkingLocations[0].ParkingLocationCode = "ALERT";
                    ViewModel.ParkingLocations[0].ParkingLocationName = "Click here for list of locations";
                }
            }
            else
            {
                InitializeLocationManager();
            }

            var NearestLocationsView = FindViewById<ListView>(Resource.Id.findparking_location_nearestlocations);
            NearestLocationsView.ItemClick += OnNearestLocationsListViewItemClick;

            //reset button for now, to get call to location manager again. Needed for when you get denied then allow after its been loaded first.
            var ResetButton = FindViewById<Button>(Resource.Id.findparking_location_reset);
            // Recentres at zoom 15 on the user marker and loads nearest markers if none exist yet.
            // It then calls InitializeLocationManager, which picks a provider if none was found
            // before and requests updates again.
            ResetButton.Click += (sender, e) =>
            {
                if (_currentPositionMarker != null)
                {
                    _currentPositionMarker.ShowInfoWindow();
                    var Target = new LatLng(_currentPositionMarker.Position.Latitude, _currentPositionMarker.Position.Longitude);
                    var Bound = CameraUpdateFactory.NewLatLngZoom(Target, 15);
                    _googleMap.AnimateCamera(Bound);
                    if (_nearestLocationMarkers == null)
                    {
                        LoadNearestLocationMarkers();
                    }
                }

                InitializeLocationManager();
            };

            var Banner = SetBanner(this, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", Resource.Id.FindParkingBannerLayout);

            // When a banner is returned, the bottom margin of the BannerDivider row grows by the
            // ad's height in pixels, leaving room for the ad.
            if(Banner != null)
            {
                var BannerContainer = (TableRow)this.FindViewById(Resource.Id.BannerDivider);
                var BannerContainerView = FindViewById<TableRow>(Resource.Id.FindParkingBannerLayout);
                ViewGroup.MarginLayoutParams BannerContainerViewLayoutParams = (ViewGroup.MarginLayoutParams)BannerContainer.LayoutParameters;
                BannerContainerViewLayoutParams.BottomMargin += getAdSize(BannerContainerView).GetHeightInPixels(this);
            }
            
            LoadAllLocationMarkers();
        }

        /// <summary>
        /// Only seeds the last search position with (0, 0) when it is unset; it adds no markers.
        /// </summary>
        public void LoadAllLocationMarkers()
        {
            var ViewModel = (FindParkingLocationViewModel)this.ViewModel;

            if (_lastUserLocationNearestLocationSearch == null)
            {  //set last location as null island
                _lastUserLocationNearestLocationSearch = new LatLng(0, 0);
            }
        }

        /// <summary>
        /// Rebuilds the location markers: on later calls it removes the old ones from the map
        /// first, and on the first call it creates the list. Markers are added in ParkingLocations
        /// order, so index 0 matches the first location, which DoLocationChanged relies on. It
        /// needs _googleMap to be set.
        /// </summary>
        private void AddMapMarkers()
        {
            if (_nearestLocationMarkers != null)
            {
                foreach (var nmarker in _nearestLocationMarkers)
                {
                    nmarker.Remove();
                }

                _nearestLocationMarkers.Clear();
            }
            else
            {
                _nearestLocationMarkers = new List<Marker>();
                _googleMap.MarkerClick += MapOnMarkerClick;
            }

            var Markers = new MarkerOptions();
            var ViewModel = (FindParkingLocationViewModel)this.ViewModel;

            if (ViewModel.ParkingLocations != null && ViewModel.ParkingLocations.Count > 0)
            {
                foreach (var Position in ViewModel.ParkingLocations)
                {
                    Markers.SetTitle(Position.ParkingLocationName);
                    // The snippet holds the location code, which MapOnMarkerClick later reads.
                    Markers.SetSnippet(Position.ParkingLocationCode);
                    Markers.SetPosition(new LatLng(Position.ParkingLocationLatitude, Position.ParkingLocationLongitude));
                    Markers.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.parking_marker));
                    _nearestLocationMarkers.Add(_googleMap.AddMarker(Markers));
                }

                // The camera jumps without animation to the first location at zoom 15.
                var Target = new LatLng(ViewModel.ParkingLocations[0].ParkingLocationLatitude, ViewModel.ParkingLocations[0].ParkingLocationLongitude);
                var Bound = CameraUpdateFactory.NewLatLngZoom(Target, 15);
                _googleMap.MoveCamera(Bound);
            }
        }

        /// <summary>
        /// Both branches store the user marker's position as the new search point. The view model
        /// then loads the nearest locations around it and the markers are rebuilt. It needs
        /// _currentPositionMarker to be non-null.
        /// </summary>
        public void LoadNearestLocationMarkers()
        {
            if (_lastUserLocationNearestLocationSearch == null)
            {
                _lastUserLocationNearestLocationSearch = new LatLng(_currentPositionMarker.Position.Latitude, _currentPositionMarker.Position.Longitude);
            }
            else
            {
                _lastUserLocationNearestLocationSearch = new LatLng(_currentPositionMarker.Position.Latitude, _currentPositionMarker.Position.Longitude);
            }

            var ViewModel = (FindParkingLocationViewModel)this.ViewModel;

            ViewModel.LoadNearestParkingLocations(_currentPositionMarker.Position.Latitude, _currentPositionMarker.Position.Longitude);
            AddMapMarkers();
        }

        private void MapOnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            //cancel center of map around user
            markerClickEventArgs.Handled = true;
            var Marker = markerClickEventArgs.Marker;

            // Only a marker whose snippet passes IsNumeric fills the code box and runs GoCommand,
            // and only when GoCommand can execute.
            if (ValidateFormData.IsNumeric(Marker.Snippet))
            {
                var LocationCode = FindViewById<EditText>(Resource.Id.findparking_location_code);
                LocationCode.Text = Marker.Snippet;

                var viewModel = (FindParkingLocationViewModel)ViewModel;
                if (viewModel.GoCommand.CanExecute())
                {
                    viewModel.GoCommand.Execute();
                }
            }
        }

        public void OnLocationChanged(Location location)
        {
            // Fixes that arrive before the map is ready are dropped, not queued.
            if (_googleMap != null)
            {
                DoLocationChanged(location);
            }
        }

        public void DoLocationChanged(Location location)
        {
            // A fix at exactly (0, 0) is ignored.
            if(location.Latitude == 0 && location.Longitude == 0)
            {
                return;
            }
            var Coordinates = new LatLng(location.Latitude, location.Longitude);

            // On the first fix the user marker is created and nearest locations are loaded. If the
            // first location is within 0.5 (unit 'K' in Maps.DistanceBetweenPoints), Coordinates
            // becomes that location: its code fills the box and its marker's info window opens. As
            // a result the camera, the user marker and the stored position all move to it.
            if (_currentPositionMarker == null)
            {
                var Markers = new MarkerOptions();
                Markers.SetTitle(Resources.GetString(Resource.String.FindParking_YouAreHere));
                Markers.SetPosition(Coordinates);
                Markers.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.parking_marker_user));
                _currentPositionMarker = _googleMap.AddMarker(Markers);

                LoadNearestLocationMarkers();
                var ViewModel = (FindParkingLocationViewModel)this.ViewModel;
                if (ViewModel.ParkingLocations != null && ViewModel.ParkingLocations.Count > 0 &&
                    Maps.DistanceBetweenPoints(Coordinates.Latitude, Coordinates.Longitude, ViewModel.ParkingLocations[0].ParkingLocationLatitude, ViewModel.ParkingLocations[0].ParkingLocationLongitude, 'K') < 0.5)
                {
                    Coordinates = new LatLng(ViewModel.ParkingLocations[0].ParkingLocationLatitude, ViewModel.ParkingLocations[0].ParkingLocationLongitude);
                    var LocationCode = FindViewById<EditText>(Resource.Id.findparking_location_code);
                    LocationCode.Text = ViewModel.ParkingLocations[0].ParkingLocationCode;
                    _nearestLocationMarkers[0].ShowInfoWindow();
                }
                else {
                    _currentPositionMarker.ShowInfoWindow();
                }

                var Bound = CameraUpdateFactory.NewLatLngZoom(Coordinates, 15);
                _googleMap.MoveCamera(Bound);
            } else if (Maps.DistanceBetweenPoints(_lastUserLocationNearestLocationSearch.Latitude, _lastUserLocationNearestLocationSearch.Longitude, Coordinates.Latitude, Coordinates.Longitude, 'K') > 0.5)
            {
                _currentPositionMarker.Position = Coordinates; 
                LoadNearestLocationMarkers();
            }

            _currentPositionMarker.Position = Coordinates;
            // The stored position is overwritten on every fix, so the check above compares each
            // fix with the one before it.
            _lastUserLocationNearestLocationSearch = Coordinates;
        }

        public void OnNearestLocationsListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var LocationCode = FindViewById<EditText>(Resource.Id.findparking_location_code);
            var ViewModel = (FindParkingLocationViewModel)this.ViewModel;
            // e.Position indexes ParkingLocations directly, so the list must show that collection
            // in the same order. "ALERT" asks for permissions, while an empty code or "INFO" does
            // nothing.
            var NearestCode = ViewModel.ParkingLocations[e.Position].ParkingLocationCode;
            if (string.Compare(NearestCode, "ALERT") == 0)
            {
                TryToGetPermissions();
            }
            else if (!string.IsNullOrEmpty(NearestCode) && string.Compare(NearestCode, "INFO") != 0)
            {
                LocationCode.Text = NearestCode;

                if (ViewModel.GoCommand.CanExecute())
                {
                    ViewModel.GoCommand.Execute();
                }
            }
        } 

        /// <summary>
        /// Required by ILocationListener; provider enable, disable and status changes are not acted
        /// on.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Re-subscribes only when a provider has been chosen. The arguments ask for fixes no
            // more often than about every 5000 ms and only after at least 500 metres of movement.
            if(_locationManager != null && !string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager.RequestLocationUpdates(_locationProvider, 5000, 500f, this);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            if(_locationManager != null)
            {
                // Stops fixes while paused; OnResume adds them back.
                _locationManager.RemoveUpdates(this);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if(_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }
        }
        #region IOnMapReadyCallback implementation
        /// <summary>
        /// Only stores the map; the user marker appears on the next location fix after this.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
        }
        #endregion

        void InitializeLocationManager()
        {
            // The provider is kept once one is found. An empty string means no fine provider was
            // enabled, and the choice is tried again on the next call.
            if (string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager = (LocationManager)base.GetSystemService(Context.LocationService);
                if(_locationManager != null)
                {
                    var locationCriteria = new Criteria();
                    locationCriteria.Accuracy = Accuracy.Fine;

                    // With true, only enabled providers that meet the fine-accuracy criteria are
                    // returned, and the first one is used.
                    var acceptableLocationProviders = _locationManager.GetProviders(locationCriteria, true);

                    if (acceptableLocationProviders.Any())
                    {
                        _locationProvider = acceptableLocationProviders.First();
                    }
                    else
                    {
                        _locationProvider = string.Empty;
                    }
                }
            }
       
            if(_locationManager != null && !string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager.RequestLocationUpdates(_locationProvider, 5000, 500f, this);
            }
        }

        public void TryToGetPermissions()
        {
            // Runtime permission requests exist only from API level 23; below that, this method
            // does nothing.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                GetPermissions();
                return;
            }
        }

        private void GetPermissions()
        {
            // Acts if any of the seven permissions is missing.
            if (CheckSelfPermission(Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.Internet) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.AccessNetworkState) != Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.AccessWifiState) != Android.Content.PM.Permission.Granted)
            {
                // Whether to show the explanation dialog is decided by the Internet permission
                // alone. Allow requests all seven, and Cancel only shows a toast.
                if (ShouldShowRequestPermissionRationale(Manifest.Permission.Internet))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Permissions needed");
                    alert.SetMessage("The application need specific permissions on your phone to continue.");

                    alert.SetPositiveButton("Allow", (senderAlert, args) =>
                    {
                        RequestPermissions(PermissionsGroupLocation, RequestLocationId);
                    });

                    alert.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {
                        Toast.MakeText(ApplicationContext, "Permissions denied.", ToastLength.Short).Show();
                    });

                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
                else
                {
                    RequestPermissions(PermissionsGroupLocation, RequestLocationId);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == RequestLocationId)
            {
                // Results follow the order of the requested array, so only grantResults[0], the
                // coarse-location result, decides whether location updates are started.
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    Toast.MakeText(this, "Permissions granted.", ToastLength.Short).Show();
                    InitializeLocationManager();
                }
                else
                {
                    Toast.MakeText(this, "Permissions denied, the application will continue but may be limited in some functions.", ToastLength.Short).Show();
                }
            }
        }
    }
}
