/*
 * Shows the tracking list under a header image and passes list taps and layout measurements to
 * DalroLiaTrackingViewModel. OnCreate loads the layout, hooks the list click and loads a drawable
 * into the header with Glide. OnWindowFocusChanged reports the list width and the symptoms
 * button's position to the view model on each focus change.
 */
using System;
using Android.App;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Java.Lang;
using Lorvonia.Core.ViewModels;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(
        Label = "Tracking" 
        , Icon = "@drawable/icon_login" 
        , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DalroLiaTrackingView : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.DalroLiaTracking);

            var vm = (DalroLiaTrackingViewModel)ViewModel;

            var listView = FindViewById<ListView>(Resource.Id.ListTable);
            listView.ItemClick += tabDalroLiasClick;

            // The drawable is looked up by name at runtime; any failure while loading is
            // swallowed, so the screen still opens without the image.
            string tableImageFileName = "back2";
            if (!string.IsNullOrEmpty(tableImageFileName))
            {
                try
                {
                    var headerLogo = (ImageView)FindViewById(Resource.Id.HeaderLogo);
                    Glide.With(this)
                        .Load(Resources.GetIdentifier(tableImageFileName, "drawable", PackageName))
                        .Apply(new RequestOptions()
                        .CenterCrop())
                        .Into(headerLogo);
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs after layout, when sizes are known. The button's window Y minus the status bar
        /// height is stored: a window Y of 300 with a 72 px bar gives 228.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            DalroLiaTrackingViewModel vm = (DalroLiaTrackingViewModel)ViewModel;
            int barHeight = getStatusBarHeight();
            int[] location = new int[2];

            var tableLayout = FindViewById<LinearLayout>(Resource.Id.ListTableLayout);
            vm.ButtonWidth = tableLayout.Width;

            var symptomsButton = FindViewById<Button>(Resource.Id.SelectSymptomsButton);
            symptomsButton.GetLocationInWindow(location);
            vm.ButtonSymptomsX = location[0];
            vm.ButtonSymptomsY = location[1] - barHeight;
        }

        /// <summary>
        /// Hands the tapped row index to LaunchTrackingDetailsMap; negative positions are ignored.
        /// </summary>
        public void tabDalroLiasClick(System.Object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            if (e.Position >= 0)
            {
                DalroLiaTrackingViewModel vm = (DalroLiaTrackingViewModel)ViewModel;
                vm.LaunchTrackingDetailsMap(e.Position);
            }
        }

        /// <summary>
        /// Reads the platform's status_bar_height dimension in pixels, or returns 0 when that
        /// resource is not found.
        /// </summary>
        public int getStatusBarHeight()
        {
            int result = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
    }
}
