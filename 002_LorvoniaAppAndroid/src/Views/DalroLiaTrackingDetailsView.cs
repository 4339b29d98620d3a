/*
 * Shows the tracking notes from DalroLiaTrackingDetailsViewModel as markers on a map and listens
 * for device location updates. OnCreate puts a new SupportMapFragment into the map container,
 * wires the view-all button and starts location setup. When the map is delivered, OnMapReady
 * stores it and AddMapMarkers places one marker per note that has a non-zero latitude. The camera
 * then centres on the note chosen by the view model's index, or fits all markers through
 * ZoomAllAnnotations, which waits until the map view has a size. Location updates are started in
 * OnResume and InitializeLocationManager and removed in OnPause and OnDestroy; a permission flow
 * re-runs the location setup once access is granted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Java.Lang;
using Lorvonia.Core;
using Lorvonia.Core.Local;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.ViewModels;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Tracking", Icon = "@drawable/icon_marker"
        , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)
    ]
    public class DalroLiaTrackingDetailsView : _LorvoniaBaseMvxActivity, IOnMapReadyCallback, ILocationListener
    {
        /// <summary>
        /// Null until OnMapReady supplies it; OnLocationChanged checks it, while AddMapMarkers uses
        /// it directly and is reached only from OnMapReady.
        /// </summary>
        private GoogleMap _googleMap;
        private LocationManager _locationManager;
        /// <summary>
        /// OnResume and InitializeLocationManager request updates only when this holds a non-empty
        /// provider name.
        /// </summary>
        private string _locationProvider;
        /// <summary>
        /// Null until the first AddMapMarkers call, which uses that null to attach the marker click
        /// handler a single time.
        /// </summary>
        private List<Marker> _locationMarkers;

        /// <summary>
        /// Starts false on each activity instance, so OnCreate adds and commits a fresh map
        /// fragment.
        /// </summary>
        private bool supportMapFragmentCreated = false;

        /// <summary>
        /// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult.
        /// </summary>
        const int RequestLocationId = 0;

        /// <summary>
        /// The seven permissions asked for together by GetPermissions, which first checks the same
        /// seven one by one.
        /// </summary>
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

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be set first, because the fragment container and the button below
            // are looked up in it.
            SetContentView(Resource.Layout.DalroLiaTrackingDetails);

            SupportMapFragment mapFragment = null;

            if (!supportMapFragmentCreated)
            {
                mapFragment = SupportMapFragment.NewInstance();
                // Commit does not run the transaction at once, so the map reaches this activity
                // later through OnMapReady.
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.map, mapFragment).Commit();
                supportMapFragmentCreated = true;
            }

            // The view-all button refits the camera to every marker; before any markers exist
            // ZoomAllAnnotations returns at once.
            var button = FindViewById<Button>(Resource.Id.btnViewAll);
            button.Click += (o, e) =>
            {
                ZoomAllAnnotations(true);
            };

            // mapFragment is non-null only when it was created just above, so the map is requested
            // for that new fragment with this activity as the callback.
            if (_googleMap == null && mapFragment != null)
            {
                mapFragment.GetMapAsync(this);
            }
            // Runs whether or not the map is ready; OnLocationChanged ignores fixes until
            // _googleMap is set.
            InitializeLocationManager();
        }

        /// <summary>
        /// Rebuilds all markers from the view model's notes: a repeat call removes the old markers
        /// from the map and clears the list, while the first call creates the list and subscribes
        /// MapOnMarkerClick.
        /// </summary>
        void AddMapMarkers()
        {
            if (_locationMarkers != null)
            {
                foreach (var m in _locationMarkers)
                {
                    m.Remove();
                }

                _locationMarkers.Clear();
            }
            else
            {
                _locationMarkers = new List<Marker>();
                _googleMap.MarkerClick += MapOnMarkerClick;
            }

            // One MarkerOptions object is reused; title, snippet, position and icon are all set
            // again for each note before AddMarker.
            MarkerOptions opt = new MarkerOptions();

            var vm = (DalroLiaTrackingDetailsViewModel)ViewModel;
            ObservableCollection<DalroLiaTrackNote> tn = vm.GetData();
            // Compared against the loop index i, so this index counts notes that get no marker as
            // well.
            int focusMarker = vm.GetDalroLiaTrackingDetailsIndex();

            int count = 0;
            double focusLatitude = 0;
            double focusLongitude = 0;
            DalroLiaRates tn_rates = new DalroLiaRates();
            string tn_type = "";
            for (int i = 0; i < tn.Count; i++)
            {
                // A latitude of exactly 0 counts as no position, and such notes get no marker;
                // count records how many markers were placed.
                if (tn[i].LongNote.Latitude!=0)
                {
                    // Type 100 is a plain tracking entry with no rate, so it is not looked up in
                    // DalroLiaRates.
                    if (tn[i].LongNote.TrackingTypeId == 100)
                    {
                        tn_type = "Tracking";
                    }
                    else
                    {
                        tn_type = tn_rates[(int)tn[i].LongNote.TrackingTypeId].Name;
                    }

                    opt.SetTitle(tn[i].ShortNote);
                    // The snippet holds the day, abbreviated month and four-digit year, then the
                    // type name, then the symptom count, for example ending in "Tracking - 2
                    // symptoms".
                    opt.SetSnippet($"{tn[i].DateAdded:dd MMM yyyy} - {tn_type} - {tn[i].LongNote.Symptoms.Count} symptoms");
                    opt.SetPosition(new LatLng(tn[i].LongNote.Latitude, tn[i].LongNote.Longitude));

                    // Types 0 and 5 get the healthy icon, 1 and 6 the warning icon, 2, 3, 4 and 7
                    // the stop icon, and 100 or any other value the plain marker.
                    switch (tn[i].LongNote.TrackingTypeId)
                    {
                        case 0: case 5: opt.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_healthy_full)); break;
                        case 1: case 6: opt.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_warning_full)); break;
                        case 2: case 3: case 4: case 7: opt.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_stop_full)); break;
                        case 100: opt.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker)); break;
                        default: opt.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker)); break;
                    }

                    Marker marker = _googleMap.AddMarker(opt);
                    _locationMarkers.Add(marker);

                    // This sits inside the latitude check, so only a focused note with a position
                    // can set the focus point.
                    if (focusMarker == i)
                    {
                        focusLatitude = tn[i].LongNote.Latitude;
                        focusLongitude = tn[i].LongNote.Longitude;
                    }
                    count++;
                }
            }

            // With no markers placed, the camera is left as it is.
            if(count > 0)
            {
                // A focus latitude still at 0 means the index matched no placed marker, so all
                // markers are fitted instead.
                if (focusLatitude == 0 )
                {
                    ZoomAllAnnotations(false);
                }
                else
                {
                    LatLng ll = new LatLng(focusLatitude, focusLongitude);
                    var camera = CameraUpdateFactory.NewLatLngZoom(ll, 15);
                    _googleMap.MoveCamera(camera);
                }
               
            }
        }

        /// <summary>
        /// Fits the camera around every marker. min gathers the largest latitude and smallest
        /// longitude, and max the smallest latitude and largest longitude, each starting from the
        /// opposite extreme. Example: markers at (10, 20) and (30, 40) leave min = (30, 20) and max
        /// = (10, 40), so the bounds run from southwest (10, 20) to northeast (30, 40).
        /// </summary>
        private void ZoomAllAnnotations(bool animate)
        {
            if (_locationMarkers == null || _locationMarkers.Count == 0)
                return;

            var min = new LatLng(-90, 179.999);
            var max = new LatLng(90, -180);
            foreach (var annotation in _locationMarkers)
            {
                var coordinate = annotation.Position;
                min = new LatLng(System.Math.Max(min.Latitude, coordinate.Latitude), System.Math.Min(min.Longitude, coordinate.Longitude));
                max = new LatLng(System.Math.Min(max.Latitude, coordinate.Latitude), System.Math.Max(max.Longitude, coordinate.Longitude));
            }
            LatLng center = new LatLng(min.Latitude - ((min.Latitude - max.Latitude) * 0.5), min.Longitude + ((max.Longitude - min.Longitude) * 0.5));

            var bounds = new LatLngBounds(new LatLng(max.Latitude, min.Longitude), new LatLng(min.Latitude, max.Longitude));
            var mapView = FindViewById(Resource.Id.map);
            // NewLatLngBounds needs a laid-out map view; while its width or height is 0, the call
            // is posted to the view and retried after layout.
            if (mapView != null && (mapView.Width == 0 || mapView.Height == 0))
            {
                mapView.Post(() => ZoomAllAnnotations(animate));
                return;
            }
            // 64 pixels of padding keep the outer markers off the map edges.
            _googleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 64));
        }

        /// <summary>
        /// Marking the click as handled skips the map's default click response, and opens the info
        /// window with the title and snippet set in AddMapMarkers.
        /// </summary>
        private void MapOnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            markerClickEventArgs.Handled = true;
            var marker = markerClickEventArgs.Marker;
            marker.ShowInfoWindow();
        }

        /// <summary>
        /// Fixes that arrive before the map is ready are dropped.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location)
        {
            if (_googleMap != null)
            {
                DoLocationChanged(location);
            }
        }

        public void DoLocationChanged(Android.Locations.Location location)
        {
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        /// <summary>
        /// Restarts the updates removed in OnPause, at most every 5000 ms or 500 m, only once a
        /// provider is known.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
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
                _locationManager.RemoveUpdates(this);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }
        }

        /// <summary>
        /// Markers can be built only from here, because AddMapMarkers uses _googleMap without
        /// checking it.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            AddMapMarkers();
        }

        /// <summary>
        /// Picks the first enabled provider that meets fine accuracy and starts updates from it.
        /// Called from OnCreate and again after permissions are granted.
        /// </summary>
        void InitializeLocationManager()
        {
            // The provider is kept once one is found; an empty string records that no enabled
            // fine-accuracy provider existed, so the next call looks again.
            if (string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager = (LocationManager) GetSystemService(LocationService);
                if (_locationManager != null)
                {
                    Criteria criteriaForLocationService = new Criteria
                    {
                        Accuracy = Accuracy.Fine
                    };
                    // Passing true limits the list to providers that are currently enabled.
                    IList<string> acceptableLocationProviders = _locationManager.GetProviders(
                        criteriaForLocationService, true);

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

            // Uses the same 5000 ms and 500 m limits as OnResume, for a new or a reused provider.
            if (_locationManager != null && !string.IsNullOrEmpty(_locationProvider))
            {
                _locationManager.RequestLocationUpdates(_locationProvider, 5000, 500, this);
            }
        }

        public void TryToGetPermissions()
        {
            // Runtime permission requests apply from API level 23; below that this method does
            // nothing.
            if ((int) Android.OS.Build.VERSION.SdkInt >= 23)
            {
                GetPermissions();
                return;
            }
        }

        /// <summary>
        /// Returns at once when all seven permissions are granted. Otherwise it requests the whole
        /// group, first showing an explanatory dialog when the system says a rationale should be
        /// shown for the Internet permission.
        /// </summary>
        void GetPermissions()
        {
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.Internet) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.AccessNetworkState) == (int) Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.AccessWifiState) == (int) Permission.Granted)
            {
                return;
            }

            if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Internet))
            {
                // Provide an additional rationale to the user if the permission was not granted
                // and the user would benefit from additional context for the use of the permission.
                // For example if the user has previously denied the permission.

                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Permissions needed");
                alert.SetMessage("The application need specific permissions on your phone to continue.");
                alert.SetPositiveButton("Allow", (senderAlert, args) =>
                {
                    // Allow sends the same group request as the path without a dialog; Cancel only
                    // shows a toast.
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

        /// <summary>
        /// Only the first grant result, for coarse location as the first permission asked for,
        /// decides the outcome; other request codes are ignored.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == RequestLocationId)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    // Permission has been granted, show success screen
                    // And restart the code

                    Toast.MakeText(this, "Permissions granted.", ToastLength.Short).Show();
                    // Re-runs setup; a provider found earlier is reused, and an earlier empty
                    // result is looked up again.
                    InitializeLocationManager();
                }
                else
                {
                    Toast.MakeText(this, "Permissions denied, the application will continue but may be limited in some functions.",
                        ToastLength.Short).Show();
                }
            }
        }
    }
}
