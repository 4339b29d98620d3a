/*
 * Shows a list screen with a background image and, when location permission is already held, looks
 * up the device position into _userLocation. OnCreate wires the list, loads the background and
 * starts InitializeLocationManager without awaiting it, so the lookup finishes after the screen is
 * up. The permission path runs through TryToGetPermissions, GetPermissions and the system callback
 * OnRequestPermissionsResult. That callback starts the same lookup once the first requested
 * permission is granted. The three permission members share PermissionsGroupLocation and
 * RequestLocationId, so the callback can recognise its own request by that code.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Lorvonia.Core.ViewModels;
using Lorvonia.Core.UiHelpers;
using Xamarin.Essentials;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Lorvonia results", Icon = "@drawable/icon_settings", ScreenOrientation = ScreenOrientation.Portrait)]

    public class DalroLiaView : _LorvoniaBaseMvxActivity
    {
        /// <summary>
        /// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult; any
        /// other code falls through the switch untouched.
        /// </summary>
        private const int RequestLocationId = 0;
        /// <summary>
        /// Latest known coordinates. They stay at (0, 0) until a lookup succeeds, and keep their
        /// last value when a lookup fails.
        /// </summary>
        SimpleLocation _userLocation = new SimpleLocation(0, 0);
        /// <summary>
        /// Seven permissions are asked for in one request, but the callback only looks at the
        /// result for the first one, coarse location.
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

            SetContentView(Resource.Layout.DalroLia);

            var viewModel = (DalroLiaViewModel)ViewModel;

            var quickTestsListView = FindViewById<ListView>(Resource.Id.quickTestsList);
            // Item clicks go to tabDalroLiasClick, whose body takes no action.
            quickTestsListView.ItemClick += tabDalroLiasClick;

            if (!string.IsNullOrEmpty("back2"))
            {
                try
                {
                    // The drawable is found by its resource name at run time. Any exception from
                    // the lookup or from Glide is caught and dropped, so the screen opens without
                    // the background instead of failing.
                    var img = (ImageView)FindViewById(Resource.Id.mainbackground);
                    Glide.With(this).Load(Resources.GetIdentifier("back2", "drawable", PackageName))
                        .Apply(new RequestOptions().CenterCrop()).Into(img);
                }
                catch
                {

                }
            }


            // Either coarse or fine location is enough to start the lookup. With neither granted
            // nothing is requested here; permissions are only asked for through
            // TryToGetPermissions.
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) == (int)Android.Content.PM.Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) == (int)Android.Content.PM.Permission.Granted)
            {
                // Not awaited, so OnCreate returns while the lookup is still running.
                InitializeLocationManager();
            }
        }

        public void tabDalroLiasClick(object sender, AdapterView.ItemClickEventArgs e)
        {
           
        }
        /// <summary>
        /// Fills _userLocation in two stages: the cached last known fix, or failing that a fresh
        /// low-accuracy request. Every exception is caught, so a disabled, unsupported or refused
        /// location service leaves _userLocation as it was.
        /// </summary>
        private async System.Threading.Tasks.Task InitializeLocationManager()
        {
            Xamarin.Essentials.Location location = null;
            var locationSearchViewModel = (DalroLiaViewModel)ViewModel;
            try
            {
                // Returns a cached fix without starting a new position request; the result is null
                // when the device has none.
                location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
                if (location != null)
                {
                    System.Console.WriteLine($"LAST KNOWN Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");

                    // A cached fix ends the method here, and no fresh request is made.
                    _userLocation.Latitude = location.Latitude;
                    _userLocation.Longitude = location.Longitude;
                    return;

                }

                // Each attempt may wait up to 10 seconds before giving up.
                var request = new GeolocationRequest(GeolocationAccuracy.Low, TimeSpan.FromSeconds(10));
                location = null;

                int cnt = 0;
                // Repeats until a call yields a location, and cnt only feeds the log line. A call
                // that throws leaves the loop through the catch blocks.
                while (location == null)
                {
                    cnt++;
                    Console.WriteLine("GetLocationAsync count : {0} - {1}", cnt, DateTime.Now.ToString());
                    location = await Xamarin.Essentials.Geolocation.GetLocationAsync(request);
                }

                _userLocation.Latitude = location.Latitude;
                _userLocation.Longitude = location.Longitude;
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
            catch (System.Exception ex)
            {
                // Unable to get location

            }

        }


        /// <summary>
        /// Runtime permission requests exist from API 23. Below that level the method does nothing,
        /// because permissions are granted at install.
        /// </summary>
        public void TryToGetPermissions()
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                GetPermissions();
                return;
            }
        }


        void GetPermissions()
        {
            // A request is made only when at least one of the seven permissions is missing; if all
            // are granted, nothing happens.
            if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.Internet) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessNetworkState) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessWifiState) != (int)Android.Content.PM.Permission.Granted)
            {
                // Whether the explanation dialog appears depends on the rationale flag for the
                // Internet permission alone. When that flag is false, the request goes out
                // directly below.
                if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.Internet))
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Permissions needed");
                    alert.SetMessage("The application need specific permissions on your phone to continue.");
                    // Allow sends the same request as the direct path, so both paths end in
                    // OnRequestPermissionsResult with RequestLocationId.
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


                    // Returning here keeps the direct request from running while the dialog is
                    // open.
                    return;
                }

                //Finally request permissions with the list of permissions and Id
                RequestPermissions( PermissionsGroupLocation, RequestLocationId);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestLocationId:
                    {
                        // grantResults follows the order of PermissionsGroupLocation, so index 0
                        // is coarse location. An empty array counts as denied.
                        if (grantResults.Length > 0 && grantResults[0] == (int)Android.Content.PM.Permission.Granted)
                        {
                            //Permission granted
                            Toast.MakeText(this, "Permissions granted.", ToastLength.Short).Show();

                            // Not awaited; the toast shows before the lookup completes.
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
