/*
 * Lets the user pick a parking location from a list, with two text fields that filter it and a
 * background image. When location permission is held, OnCreate starts InitializeLocationManager,
 * which hands coordinates to the view model's GetActiveLocations. It uses the cached fix if there
 * is one; otherwise it loads with (0, 0) first and again once a fresh fix arrives. Without
 * permission, the first list entry becomes an "ALERT" row, and tapping it starts the permission
 * request. A grant in OnRequestPermissionsResult then runs the same lookup, and tapping any
 * ordinary row passes its code to GoCreateParking.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Lorvonia.Core.UiHelpers;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Android.Content.PM;
using Xamarin.Essentials;
using static Android.Views.View;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Location search", Icon = "@drawable/icon_parking", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LocationSearchView : _LorvoniaBaseMvxActivity
    {
        /// <summary>
        /// Request code shared by the permission request and its callback.
        /// </summary>
        private const int RequestLocationId = 0;
        /// <summary>
        /// Coordinates last handed to the list; they start at (0, 0) and change only after a
        /// successful lookup.
        /// </summary>
        SimpleLocation _userLocation = new SimpleLocation(0, 0);
        /// <summary>
        /// Seven permissions requested together; only the first, coarse location, is checked in the
        /// callback.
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

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LocationSearch);

            var viewModel = (LocationSearchViewModel)ViewModel;

            var nearestLocationsListView = FindViewById<ListView>(Resource.Id.NearestLocationsListView);
            // Row taps go to OnNearestLocationsListViewItemClick, which acts on the row's location
            // code.
            nearestLocationsListView.ItemClick += OnNearestLocationsListViewItemClick;

            if (!string.IsNullOrEmpty("back2"))
            {
                try
                {
                    // The background drawable is looked up by name. Any failure is caught and
                    // dropped, so the screen still opens.
                    var img = (ImageView)FindViewById(Resource.Id.mainbackground);
                    Glide.With(this).Load(Resources.GetIdentifier("back2", "drawable", PackageName))
                        .Apply(new RequestOptions().CenterCrop()).Into(img);
                }
                catch
                {

                }
            }


            // Filter on input fields
            var LocationCodeEditText = FindViewById<EditText>(Resource.Id.LocationCodeEditText);
            var LocationNameEditText = FindViewById<EditText>(Resource.Id.LocationNameEditText);
            // Both fields use the same length rule before asking the view model to filter.
            LocationCodeEditText.AfterTextChanged += LocationCodeEditText_AfterTextChanged;
            LocationNameEditText.AfterTextChanged += LocationNameEditText_AfterTextChanged;


            // Both coarse and fine must be missing for the placeholder row; if either one is
            // granted, the lookup starts instead.
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted)
            {
                // Index 0 must exist when the list is non-null. Its code becomes "ALERT", which
                // the item click handler turns into a permission request, and its name tells the
                // user to tap.
                if (viewModel.ParkingLocations != null)
                {
                    viewModel.ParkingLocations[0].ParkingLocationCode = "ALERT";
                    viewModel.ParkingLocations[0].ParkingLocationName = "Click here for list of locations";
                }
            }
            else
            {
                // Not awaited, so the screen shows before the list is loaded.
                InitializeLocationManager();
            }
        }

        private void relativeLayout_LayoutChange(object sender, LayoutChangeEventArgs e)
        {
            var t = (RelativeLayout)sender;
            int h = t.Height;

            int[] positions = new int[2];
            t.GetLocationOnScreen(positions);
        }

        /// <summary>
        /// Filters once the text is longer than three characters, or when it is emptied. For
        /// example, "abcd" (4) filters, "abc" (3) does not, and clearing the field filters again
        /// with nothing typed.
        /// </summary>
        private void LocationNameEditText_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            if (((EditText)sender).Text.Length > 3 || ((EditText)sender).Text.Length == 0)
            {
                var viewModel = (LocationSearchViewModel)ViewModel;
                viewModel.FilterLocations();
            }
        }

        private void LocationCodeEditText_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            // Same rule as the name field: more than three characters, or none at all.
            if (((EditText)sender).Text.Length > 3 || ((EditText)sender).Text.Length == 0)
            {
                var viewModel = (LocationSearchViewModel)ViewModel;
                viewModel.FilterLocations();
            }
        }


        /// <summary>
        /// e.Position indexes ParkingLocations directly, so the adapter's rows must match that list
        /// in order.
        /// </summary>
        public void OnNearestLocationsListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var LocationCodeEditText = FindViewById<EditText>(Resource.Id.LocationCodeEditText);
            var LocationNameEditText = FindViewById<EditText>(Resource.Id.LocationNameEditText);

            var viewModel = (LocationSearchViewModel)ViewModel;
            var clickedparkingLocationCode = viewModel.ParkingLocations[e.Position].ParkingLocationCode;


            // string.Compare here is case-sensitive, so only exactly "ALERT" or "INFO" takes these
            // branches.
            if (string.Compare(clickedparkingLocationCode, "ALERT") == 0)
                TryToGetPermissions();
            else if (string.Compare(clickedparkingLocationCode, "INFO") == 0)
            {
                // do nothing
            }
            else
            {
                // Any other code is a real location and opens parking creation for it.
                viewModel.GoCreateParking(clickedparkingLocationCode);
            }
        }

        /// <summary>
        /// Loads the list in up to two rounds and stores the coordinates used. Every exception is
        /// caught, so a location failure leaves whatever list was already loaded.
        /// </summary>
        private async System.Threading.Tasks.Task InitializeLocationManager()
        {
            Xamarin.Essentials.Location location = null;
            var viewModel = (LocationSearchViewModel)ViewModel;
            try
            {
                location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
                if (location != null)
                {
                    System.Console.WriteLine($"LAST KNOWN Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    _userLocation.Latitude = location.Latitude;
                    _userLocation.Longitude = location.Longitude;
                    // With a cached fix the list loads once with real coordinates, and the method
                    // ends.
                    viewModel.GetActiveLocations(location.Latitude, location.Longitude);

                    return;
                }
                // Without a cached fix the list loads first with the stored coordinates, (0, 0) on
                // a first run, so the screen has entries while the fresh fix is awaited.
                viewModel.GetActiveLocations(_userLocation.Latitude, _userLocation.Longitude);

                // Each attempt waits up to 10 seconds for a low-accuracy fix.
                var request = new GeolocationRequest(GeolocationAccuracy.Low, TimeSpan.FromSeconds(10));
                location = null;


                int cnt = 0;
                // Loops until a call returns a location; an exception exits through the catch
                // blocks, skipping the second load.
                while (location == null)
                {
                    cnt++;
                    Console.WriteLine("GetLocationAsync count : {0} - {1}", cnt, DateTime.Now.ToString());
                    location = await Xamarin.Essentials.Geolocation.GetLocationAsync(request);
                }

                _userLocation.Latitude = location.Latitude;
                _userLocation.Longitude = location.Longitude;
                // The second load uses the actual position in place of the earlier coordinates.
                viewModel.GetActiveLocations(location.Latitude, location.Longitude);

            }
            catch (Xamarin.Essentials.FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
            }
            catch (Xamarin.Essentials.FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
            }
            catch (Xamarin.Essentials.PermissionException pEx)
            {
                // Handle permission exception
            }
            catch (Exception ex)
            {
                // Unable to get location

            }

        }

        /// <summary>
        /// Reloads the list with whatever coordinates _userLocation holds, which is (0, 0) if no
        /// lookup has succeeded.
        /// </summary>
        void LoadActiveLocations()
        {
            var viewModel = (LocationSearchViewModel)ViewModel;
            {
                viewModel.GetActiveLocations(_userLocation.Latitude, _userLocation.Longitude);
            }
        }

        public void TryToGetPermissions()
        {
            // Runtime permission requests exist from API 23; below that the call is a no-op.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                GetPermissions();
                return;
            }
        }

        void GetPermissions()
        {
            // Any single missing permission out of the seven triggers the request.
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.Internet) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessNetworkState) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessWifiState) != (int)Android.Content.PM.Permission.Granted)
            {
                // The dialog depends only on the Internet permission's rationale flag.
                if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Internet))
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Permissions needed");
                    alert.SetMessage("The application need specific permissions on your phone to continue.");
                    // Allow sends the same request as the direct path, so the result reaches the
                    // same callback.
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


                    // Returning here prevents a second, direct request while the dialog is
                    // showing.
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
                        // Index 0 is coarse location, the first entry of PermissionsGroupLocation;
                        // an empty array is treated as denied.
                        if (grantResults.Length > 0 && grantResults[0] == (int)Android.Content.PM.Permission.Granted)
                        {
                            //Permission granted
                            Toast.MakeText(this, "Permissions granted.", ToastLength.Short).Show();

                            // Runs the location lookup, which reloads the list through
                            // GetActiveLocations.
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
