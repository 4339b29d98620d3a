/*
 * Runs the parking-booking screen and links it to CreateParkingViewModel. OnCreate inflates the
 * layout and tries to load a drawable into the background image with Glide. It then gives the view
 * model three callbacks that show or hide the date, time and rail-info rows, and only after that
 * calls Setup. When window focus changes, the activity measures four buttons and stores their
 * width and positions in the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.ViewModels;
using System;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Parking", Icon = "@drawable/icon_parking", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreateParkingView : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CreateParking);

            if (!string.IsNullOrEmpty("back1"))
            {
                try
                {
                    // Any failure here, such as a missing view or drawable, is caught and ignored,
                    // so the screen still opens without the background.
                    ImageView viewImage = (ImageView)FindViewById(Resource.Id.background_layout);

                    Glide.With(this).Load(Resources.GetIdentifier("back2", "drawable", PackageName)).Apply(new RequestOptions().CenterCrop()).Into(viewImage);

                } catch {  }
            }


            var VM = (CreateParkingViewModel)ViewModel;
            // All three callbacks are set before Setup, so the view model already has them when
            // Setup runs.
            VM.DisplaySelectDateCallback = new EventHandler<bool>(DisplaySelectDate);
            VM.DisplaySelectTimeCallback = new EventHandler<bool>(DisplaySelectTime);
            VM.DisplayRailInfoCallback = new EventHandler<bool>(DisplayRailInfo);
            VM.Setup();
        }

        /// <summary>
        /// By the time focus changes, the views have been laid out, so Width and the window
        /// locations are real values rather than the zeros they would be during OnCreate.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            var VM = (CreateParkingViewModel)ViewModel;

            var dynamicVehiclesButton = FindViewById<Button>(Resource.Id.VehicleButton);
            var dynamicPaymentsButton = FindViewById<Button>(Resource.Id.PaymentCardsButton);
            var dynamicDurationButton = FindViewById<Button>(Resource.Id.DurationsButton);
            var dynamicBookingButton = FindViewById<Button>(Resource.Id.BookingTypesButton);
            var dynamicSendButton = FindViewById<Button>(Resource.Id.Send_button);

            // The vehicles button's width is the only width passed on.
            VM.ButtonWidth = dynamicVehiclesButton.Width;

            int statusBarOffset = getStatusBarHeight();
            // One array is reused: each GetLocationInWindow call overwrites both entries before
            // they are read.
            int[] location = new int[2];
            dynamicVehiclesButton.GetLocationInWindow(location);
            VM.ButtonVehiclesX = location[0];
            // Y is made relative to the area below the status bar. For example, a window Y of 300
            // with a 72 px status bar gives 228.
            VM.ButtonVehiclesY = location[1] - statusBarOffset;

            dynamicPaymentsButton.GetLocationInWindow(location);
            VM.ButtonPaymentCardsX = location[0];
            VM.ButtonPaymentCardsY = location[1] - statusBarOffset;

            dynamicDurationButton.GetLocationInWindow(location);
            VM.ButtonDurationsX = location[0];
            VM.ButtonDurationsY = location[1] - statusBarOffset;

            dynamicBookingButton.GetLocationInWindow(location);
            VM.ButtonBookingTypesX = location[0];
            VM.ButtonBookingTypesY = location[1] - statusBarOffset;
        }

        /// <summary>
        /// Looks up the system "status_bar_height" dimension. It returns 0 when the identifier is
        /// not found, because GetIdentifier gives 0 in that case.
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

        public void DisplayRailInfo(object sender, bool display)
        {
            TableRow RailNumberRow = FindViewById<TableRow>(Resource.Id.tableRowRailInfo);

            // Gone removes the row from the layout so it takes no space. When shown, the text view
            // is marked selected and the view model then fills in the rail info.
            if(display)
            {
                RailNumberRow.Visibility = ViewStates.Visible;
                var Row = FindViewById<TextView>(Resource.Id.txtRailInfo);
                Row.Selected = true;

                var VM = (CreateParkingViewModel)ViewModel;
                VM.SetRailInfo();
            } else
            {
                RailNumberRow.Visibility = ViewStates.Gone;
            }
        }

        public void DisplaySelectDate(object sender, bool display)
        {
            TableRow calendarDiv = FindViewById<TableRow>(Resource.Id.DateSelect_maintableRow);

            if (display)
            {
                calendarDiv.Visibility = ViewStates.Visible;
            } else
            {
                calendarDiv.Visibility = ViewStates.Gone;
            }
        }

        public void DisplaySelectTime(object sender, bool display)
        {
            TableRow timeRow = FindViewById<TableRow>(Resource.Id.TimeSelect_maintableRow);

            if (display)
            {
                timeRow.Visibility = ViewStates.Visible;
            }
            else
            {
                timeRow.Visibility = ViewStates.Gone;
            }
        }

    }
}
